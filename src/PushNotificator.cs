using UnityEngine;
using System;
using System.Collections.Generic;

#if UNITY_5_0
using UnityEngine.SceneManagement;
#endif

public class PushNotificator : MonoBehaviour {
	private string notificationText = "Pushwoosh is not initialized";
	
	public static string PushTag = string.Empty;
	
	
	void Start () {
		OneSignal.Init ("YOUR_ONESIGNAL_APP_ID", "YOUR_GOOGLE_PROJECT_NUMBER", HandleNotification);   
		OneSignal.EnableVibrate (false);
		OneSignal.EnableInAppAlertNotification(false);
		
		GameConfigs2015.TesterEventIm+= imtester;
		  
	}
	
	void imtester(bool isTester){
		
		if(isTester){
			Debug.Log ("I'm tester..");
			setPushTag("testertimuz","1");
		}else{
			Debug.Log ("I'm Not tester..");
			setPushTag("testertimuz","0");

		}
	}
	
	private static void HandleNotification(string message, Dictionary<string, object> additionalData, bool isActive) {
		print("GameControllerExample:HandleNotification:message" + message);

		
		if(additionalData != null){
			if(additionalData.ContainsKey("discount")){
				
			}
			
			
			
			if(additionalData.ContainsKey("actionSelected")){
				
			}
			
		}
		
		
		if(additionalData != null && !isActive){
			
				if(additionalData.ContainsKey("coins")){
					int coinsgot = int.Parse (additionalData["coins"].ToString());
					int total = PlayerPrefs.GetInt(GlobalVariables.sTotalCoinsAvaliable);
					total += coinsgot;
					PlayerPrefs.SetInt(GlobalVariables.sTotalCoinsAvaliable, total);
					gameConfigs.mee.jarToast(additionalData["coins"].ToString()+" Coins added successfully..");
				}
				
				if(additionalData.ContainsKey("train")){
					
					int trainIndex = int.Parse (additionalData["train"].ToString());
					string old = PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString, "1000000000");
					
					old = old.Remove(trainIndex,1);
					string newval = old.Insert(trainIndex,"1");
					
					PlayerPrefs.SetString(GlobalVariables.sTrainsUnlockedString, newval);
					Debug.Log ("trains push data "+newval);

				}
				
				
				
		}else{
				
				
					
					Debug.Log ("Push Opened=additiondataw="+additionalData+" isActive="+isActive);
					
					
					
			
		}
		
	}
	
	public static void setPushTag(string key, string value){
		
		
		
		OneSignal.SendTag(key, value);
		
		
		
		
	}
	
	private static string localNotifText="Lives full - Come back to Pastry Mania..!";
	private static string[] localNotifList={
		
		"Yummy, Tasty, Delicious Pastries awaits you!",
		"Come back to Pastry Mania and play the next level!",
		"We miss you @ Pastry Mania",
		"Get ready to conquer Pastry World! Play Now!",
		
		
	};
	
	
	
	public static void ShowLocalNotification(int seconds)
	{
		
		
		ClearLocalNotifications();
		for (int i = 1; i < 6; i++) {
			
			ShowwklylNotification(i*3*24*60*60);
			
		}
		
	}
	
	
	public static void ClearLocalNotifications(){
		LocalNotification.CancelAllNotifications ();
	}
	
	
	
	
	private static int wklyNotificationID;
	public static void ShowwklylNotification(int seconds)
	{
		
		int rn = UnityEngine.Random.Range (0, localNotifList.Length);
		Debug.Log ("----wklyNotification rnd::"+rn);
		
		if (PlayerPrefs.HasKey ("wklyNotificationID")) {
			
			
			wklyNotificationID =PlayerPrefs.GetInt ("wklyNotificationID");
			
		}
		
		wklyNotificationID++;
		LocalNotification.SendNotification (wklyNotificationID, seconds, localNotifList [rn]);
		PlayerPrefs.SetInt ("wklyNotificationID", wklyNotificationID);
	
	}
	
}
