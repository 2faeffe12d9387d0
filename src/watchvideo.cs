/*
 * Runs a countdown popup offering a rewarded video to continue after failure: ShowBar starts the
 * ring draining, and ShowVideo stops it and plays the ad, resetting the ship when finished. If the
 * ring empties first, the page closes and the level-fail page appears.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;


public class watchvideo : MonoBehaviour {

	private float fillamount = 1.0f;
	private bool ispopupOpen;
	public GameObject[] AllButtons;

	public bool watch_video;

	public Image RoundBar;
	
	public static GameObject Ship;
	public static Vector3 ShipPosi;
	public static Quaternion ShipRot;
	public static watchvideo Instance;


	void Awake()
	{
		Instance = this;
	}

	void OnEnable()
	{
	}
	
	// Use this for initialization
	void Start () {
		for (int i=0; i<AllButtons.Length; i++) {
			if(AllButtons[i])
			{
				iTween.ScaleFrom(AllButtons[i], iTween.Hash("x", 0f, "y", 0f,"time",0.3f,"delay",0.2f*i,"easetype",iTween.EaseType.linear));
			}
		}
		if(Helppage.Instance)
			Helppage.Instance.CloseHelpPage ();
	}

	public void ShowBar()
	{
			fillamount = 1.0f;
			ispopupOpen = true;
	}

	public void ShowVideo()
	{
		// Stopping the countdown first keeps Update from closing the page while the ad plays.
		ispopupOpen=false;
		Advertisement.Show("rewardedVideo", new ShowOptions {
			resultCallback = result => {
				
				Debug.Log("UnityAdsss=" + result.ToString() );
				if(result.ToString()=="Finished")
				{
					GameManager.Instance.ResetShip();
				}
				
			}
		});
	}
	void Update()
	{
		if (ispopupOpen) 
		{
				// Drains per frame, not per second, so a full bar lasts about 200 frames.
				fillamount -= 0.005f;
				if(fillamount > 0.0f)
				{
						RoundBar.fillAmount = fillamount;
				}
				else
				{
						CloseThePage();
				}
		}

	}
	
	public void CloseThePage()
	{
		gameObject.SetActive(false);
		GameManager.Instance.ShowLevelFailPage ();
	}
}
