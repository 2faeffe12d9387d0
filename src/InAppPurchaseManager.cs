/*
 * Connects the game to Google Play in-app billing. Start initializes the plugin, subscribes
 * handlers to GoogleIABManager events and schedules an inventory query five seconds later. A
 * successful query fills the static storeProducts list and caches each product's price in
 * PlayerPrefs. It also consumes every owned purchase, and a successful consume grants that
 * product's reward. Rewards are chosen by comparing the product id against allSkus by index, so
 * the array order and the handler branches must stay in step.
 */
using UnityEngine.UI;

using System.Collections.Generic;
using UnityEngine;

public class InAppPurchaseManager : MonoBehaviour
{
	
	
	
	/// <summary>
	/// Set only by queryInventorySucceededEvent, so it stays null until the first inventory query
	/// succeeds.
	/// </summary>
	public static List<GoogleSkuInfo> storeProducts = null;
	
	/// <summary>
	/// PlayerPrefs key under which Start writes a string array through PlayerPrefsX.
	/// </summary>
	public static string pricesArrayKey = "pricesArrayKey";
	
	
    /// <summary>
    /// Handlers pick rewards by index into this array: 0 is no-ads, 1 to 5 are cash packs of 5000,
    /// 10000, 20000, 30000 and 50000, 6 unlocks boats and 7 unlocks levels.
    /// </summary>
    public static string[] allSkus = { "com.freegames.boatsimulator.noads", "com.freegames.boatsimulator.5kcash", "com.freegames.boatsimulator.10kcash", "com.freegames.boatsimulator.20kcash", "com.freegames.boatsimulator.30kcash" ,"com.freegames.boatsimulator.50kcash",
		"com.freegames.boatsimulator.unlockallboats","com.freegames.boatsimulator.unlockalllevels"};


 
	public static List<string> prices = new List<string>();
	
	void Start () {
		
		PlayerPrefsX.SetStringArray( pricesArrayKey, new string[] { "1", "2", "3"} );
		
		
		
		
		string key = "your public key from the Android developer portal here";
		key="YOUR_GOOGLE_PLAY_LICENSE_KEY";
        // The handlers subscribed below receive the results of this initialization and of later
        // billing calls.
        GoogleIAB.init( key );
		
		
		
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent+= consumePurchaseFailedEvent;
        
		// The query is deferred, so storeProducts and the cached prices are unavailable for at
		// least five seconds after Start.
		Invoke ("initQueryInventory", 5f);
	
		
	}
	
	void initQueryInventory(){
		
		GoogleIAB.queryInventory (allSkus);

	}
	void billingSupportedEvent()
	{
		Debug.Log( "Kestrel billingSupportedEvent" );
	}
	
	
	void billingNotSupportedEvent( string error )
	{
		Debug.Log( "Kestrel billingNotSupportedEvent: " + error );
	}
	
	
	/// <summary>
	/// A matched product writes its reward and returns, so consumeProduct at the end runs only for
	/// an id not matched above. Cash packs overwrite the stored cash value with the pack amount.
	/// </summary>
	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		Debug.Log( "Kestrel purchased Item=" + purchase.productId  );
		
	
		if(purchase.productId==allSkus[0]){
			PlayerPrefs.SetString(gameConfigs.NoAdsDone,"true");
			return;
		}
		if(purchase.productId==allSkus[1]){
			PlayerPrefs.SetInt(StoreManager.IngameCash,5000);
			return;
		}
		if(purchase.productId==allSkus[2]){
			PlayerPrefs.SetInt(StoreManager.IngameCash,10000);
			return;
		}
		if(purchase.productId==allSkus[3]){
			PlayerPrefs.SetInt(StoreManager.IngameCash,20000);
			return;
		}
		if(purchase.productId==allSkus[4]){
			PlayerPrefs.SetInt(StoreManager.IngameCash,30000);
			return;
		}
        if (purchase.productId == allSkus[5])
        {
			PlayerPrefs.SetInt(StoreManager.IngameCash,50000);
			return;
		}
		// Index 7 is tested before 6. The ids differ, so this order does not change which branch
		// runs.
		if(purchase.productId==allSkus[7]){
			PlayerPrefs.SetInt(StaticVariables.prefs_Lvls,20);
			return;
		}
		if(purchase.productId==allSkus[6]){
			PlayerPrefs.SetInt(StoreManager.UnlockShipdata,10);

			return;
		}
		
		if(purchase.productId==allSkus[8]){
            for (int u = 0; u < 12; u++)
            {
				string tkey="Player"+(u+1).ToString();
				PlayerPrefs.SetInt(tkey,1);
			}
			return;
		}

		
		GoogleIAB.consumeProduct (purchase.productId);
    }
	
	
	void purchaseFailedEvent( string error, int response )
	{
		Debug.Log( "purchaseFailedEvent: " + error+ ", response: " + response);
		// Re-querying lets queryInventorySucceededEvent find any purchase that is still owned and
		// consume it.
		GoogleIAB.queryInventory (allSkus);

	}
	
	
	void queryInventoryFailedEvent( string error )
	{
	}
	
	
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		storeProducts = skus;
		
		
		
		foreach(GooglePurchase n in purchases){
			Debug.Log("Kestrel found owned Item Warning..###"+n.productId);
			
			// Consuming each owned item triggers consumePurchaseSucceededEvent, which writes the
			// reward. This is how purchases still owned when the query runs get delivered.
			GoogleIAB.consumeProduct (n.productId);
		}
		
		foreach(GoogleSkuInfo p in skus){
			
					// The product id itself is the PlayerPrefs key, so a price can be read later
					// without storeProducts.
					PlayerPrefs.SetString(p.productId,p.price);
					Debug.Log("-- Found items prices "+PlayerPrefs.GetString(p.productId)+" "+ p.productId);
			
		}
		
		
		
	}


    /// <summary>
    /// Uses the same id-to-reward mapping as purchaseSucceededEvent, written as one else-if chain.
    /// An id that matches none of the branches is passed to consumeProduct again.
    /// </summary>
    void consumePurchaseSucceededEvent(GooglePurchase purchase)
    {



        if (purchase.productId == allSkus[0])
        {
            PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");
           
        }
        else
        if (purchase.productId == allSkus[1])
        {
            PlayerPrefs.SetInt(StoreManager.IngameCash, 5000);
           
        }
        else
        if (purchase.productId == allSkus[2])
        {
            PlayerPrefs.SetInt(StoreManager.IngameCash, 10000);
          
        }
        else
        if (purchase.productId == allSkus[3])
        {
            PlayerPrefs.SetInt(StoreManager.IngameCash, 20000);
         
        }
        else
        if (purchase.productId == allSkus[4])
        {
            PlayerPrefs.SetInt(StoreManager.IngameCash, 30000);
          
        }
        else if (purchase.productId == allSkus[5])
        {
            PlayerPrefs.SetInt(StoreManager.IngameCash, 50000);
            
        }
        else
        if (purchase.productId == allSkus[7])
        {
            PlayerPrefs.SetInt(StaticVariables.prefs_Lvls, 20);
          
        }
        else
        if (purchase.productId == allSkus[6])
        {
            PlayerPrefs.SetInt(StoreManager.UnlockShipdata, 10);

           
        }
        else

        if (purchase.productId == allSkus[8])
        {
            for (int u = 0; u < 12; u++)
            {
                string tkey = "Player" + (u + 1).ToString();
                PlayerPrefs.SetInt(tkey, 1);
            }
          
        }

        else
        {
           
            GoogleIAB.consumeProduct(purchase.productId);
        }
		
		if (Application.loadedLevelName == "InGame") {
           
        }
		else if (Application.loadedLevelName == "LevelSelection")
            {
			
		}
			
	}
	
	void consumePurchaseFailedEvent(string error)
	{
		Debug.Log("consumePurchaseFailedEvent: " + error);
	}
	
	


	
}
