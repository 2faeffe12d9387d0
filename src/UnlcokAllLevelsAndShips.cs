/*
 * Shows a popup that alternates between offering all levels and all ships, and on accept starts
 * buying the matching product and hides itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnlcokAllLevelsAndShips : MonoBehaviour {

    public static UnlcokAllLevelsAndShips Instance=null;

    public Text Tittle;
    private static int nextOffer = 0;
    void Awake()
    {
        Instance = this;
        HideUnlockPopup();

    }

	// Use this for initialization
	void Start () {
	
	}

    public void ShowUnlockPopup(string Msg="Unlock All Levels")
    {
        // Msg is always overwritten here, so calls alternate levels, ships, levels.
        if (nextOffer == 0)
        {
            Msg = "Unlock All Levels";
            nextOffer++;
        }
        else
        {
            Msg = "Unlock All Ships";
            nextOffer = 0;
        }
        this.gameObject.SetActive(true);
        Tittle.text = Msg;
    }

    public void HideUnlockPopup()
    {
        this.gameObject.SetActive(false);
    }

    public void UnlockProduct()
    {
        // The title text picks the SKU: only the exact levels string gives index 7, any other
        // gives 6.
        GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[Tittle.text == "Unlock All Levels" ? 7 : 6]);
        HideUnlockPopup();
    }
}
