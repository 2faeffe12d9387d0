/*
 * Initializes advertising on start and, through clicks, plays a rewarded video whose completion
 * grants 500 coins with a toast.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class video : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Advertisement.Initialize ("YOUR_GAME_ID", false);
	}
	

	public void clicks()
	{
		Advertisement.Show("rewardedVideo", new ShowOptions {
			resultCallback = result => {
				Debug.Log("UnityAdsss=" + result.ToString() );
				// Skipped or failed results grant nothing.
				if(result.ToString()=="Finished")
				{
					StoreManager.AddCash(500);
					gameConfigs.mee.jarToast("Congratulations! You Earned 500 Coins.");
				}
			}
		});
	}
}
