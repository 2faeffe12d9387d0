/*
 * Handlers for UI button clicks. Each plays the BUTTON clip at the main camera's position and then
 * does one job: switch menu panels, pause or resume, load a scene, write unlock values to
 * PlayerPrefs, or start a store purchase. Menu panels are toggled through MenuManager.Instance and
 * the in-game pause panel through GameManager.Instance. Scene changes go through the Loading
 * scene, with the target name left in StaticVariables. Several handlers reset Time.timeScale to 1
 * because Pause_Pressed sets it to 0, and that value survives scene loads.
 */
using UnityEngine;

public class ButtonsHandler : MonoBehaviour 
{
	
	/// <summary>
	/// Loads the BUTTON clip from Resources on every call and plays it at the object tagged
	/// MainCamera, so such a camera must exist in the scene; most handlers below repeat this same
	/// line.
	/// </summary>
	public void Btn_Sound()
	{
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
	}

	public void Continue_Pressed()
	{
		// Invoke counts scaled time, so the 0.2 second delay before Continue_Fun only elapses
		// while Time.timeScale is above zero.
		Invoke("Continue_Fun",0.2f);
	}
	void Continue_Fun()
	{
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
		Time.timeScale = 1;
		MenuManager.Instance.Menuu_Come();
		MenuManager.Instance.Title_Menu_Go();
	}

	public void Play_M_Pressed()
	{
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
		Time.timeScale = 1;
		MenuManager.Instance.LvlSel_Come();
	}
	public void Back_LS_Pressed()
	{
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
		MenuManager.Instance.Menuu_Come();
		MenuManager.Instance.LvlSel_Go();
	}
	public void Back_SS_Pressed()
	{
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
		// Time.timeScale persists across scene loads, so resetting it here keeps ShipSelection
		// from opening frozen after a pause.
		Time.timeScale = 1;
		Application.LoadLevel("ShipSelection");
	}
	public void Play_SS_Pressed()
	{
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
		Time.timeScale = 1;
		Application.LoadLevel("AllLevels");
	}
	public void Replay_Pressed()
	{
		Time.timeScale = 1;
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
		// The wanted scene name goes into a static field, which outlives the load, and the Loading
		// scene is opened instead of AllLevels directly.
		StaticVariables.sv_LoadScene = "AllLevels";
		Application.LoadLevel("Loading");
	}
	public void Next_Pressed()
	{
		print("next pressed");
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
		// Stays in the current scene: it only sets sv_goToLvl and swaps the level-complete page
		// for the fact page.
		StaticVariables.sv_goToLvl = true;
		LevelCompletePage.Instance.HideLevelComplete();
		FactPage.Instance.ShowFactPage();
	}
	public void Home_Pressed()
	{
		// Clears the static game-start flag and hides the pause panel before leaving, so the flag
		// does not still read true in the next scene.
		GameManager.Is_GameStart = false;
		GameManager.Instance.PauseGo();
		Time.timeScale = 1;
		print("Home pressed");
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
		// Same route as Home_L except that this sets sv_goToLvl where Home_L sets sv_goToMenu;
		// both end in the Loading scene with MenuScene as the target.
		StaticVariables.sv_goToLvl = true;
		StaticVariables.sv_LoadScene = "MenuScene";
		Application.LoadLevel("Loading");
	}
	
	public void Home_L()
	{
		GameManager.Is_GameStart = false;
		GameManager.Instance.PauseGo();
		Time.timeScale = 1;
		print("Home pressed");
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
		StaticVariables.sv_goToMenu = true;
		StaticVariables.sv_LoadScene = "MenuScene";
		Application.LoadLevel("Loading");
	}
	public void Pause_Pressed()
	{
		GameManager.Is_GameStart = false;
		GameManager.Instance.PauseCome();
		// Time.timeScale 0 halts scaled time, physics steps and Invoke timers until
		// Resume_Pressed, Continue_Fun or a scene-loading handler sets it back to 1.
		Time.timeScale = 0;
		print("pause pressed");
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
	}
	public void Settings_Pressed()
	{
		MenuManager.Instance.Settings_Come();
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
	}
	public void Back_Sett_Pressed()
	{
		MenuManager.Instance.Menuu_Come();
		MenuManager.Instance.Settings_Go();
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
	}
	public void Store_Pressed()
	{
		MenuManager.Instance.Store_Come();
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
	}
	public void Back_Store_Pressed()
	{
		MenuManager.Instance.Store_Go();
		MenuManager.Instance.Menuu_Come();
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
	}
	public void Resume_Pressed()
	{
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
		Time.timeScale = 1;
		// Undoes Pause_Pressed by restoring time scale 1 and hiding the pause panel through
		// GameManager.
		GameManager.Instance.PauseGo();
	}
	public void MoreGames_Pressed()
	{
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
	print ("mg");
	// Opens a store search through the platform's handler for the market: URL scheme.
	Application.OpenURL("market://search?q=pub:Example Studio");
	}
	public void unlockalllevels()
	{
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
	print ("unlockalllevels");
	// Writes 20 into the level-progress preference; UnlockLevels_Pressed writes the same value and
	// also refreshes the lock displays.
	PlayerPrefs.SetInt(StaticVariables.prefs_Lvls,20);
	}
	public void unlckallboats()
	{
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
	print ("unlckallboats");
	PlayerPrefs.SetInt(StoreManager.UnlockShipdata,10);
	}
	public void SharePressed(string message)
	{print ("share");
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
	}
	
	public void ShareNo()
	{
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
	}
	public void RateNowPressed()
	{
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
		
	}
	
	public void RateNo()
	{
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
		
	}
	
	public void UnlockShips_Pressed()
	{
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
		// Lock state is checked before and after writing 10 to the ship-unlock preference. The
		// current scene is then reloaded by index, so every object rebuilds from the new value.
		ShipSelectionManager.Instance.CheckLocksShip();
		PlayerPrefs.SetInt(StoreManager.UnlockShipdata,10);
		ShipSelectionManager.Instance.CheckLocksShip();
		Application.LoadLevel(Application.loadedLevel);
		Debug.Log("unlock pressed");
	}
	public void UnlockLevels_Pressed()
	{
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
		PlayerPrefs.SetInt(StaticVariables.prefs_Lvls,20);
		// The menu and the level-selection screen both recheck locks right after the preference
		// changes, so both see the new value without a scene reload.
		MenuManager.Instance.CheckLocksLevels();
		LevelSelectionManager.Instance.CheckLocksLevels();
		Debug.Log("unlock pressed");
	}
	public void Achievements()
	{
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
	print ("ach");
		GSConfig.ShowAchievements();
	}
	public void LeaderBoard()
	{
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
	print ("leaderboard");
		GSConfig.ShowLeaderBoard();
	}
	public void share()
	{
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
	
		print ("share");
		
	}
	public void unlockalllevelz()
	{
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
		print ("unlockalllevels");
		// Only starts a GoogleIAB purchase for the SKU at index 7 of InAppPurchaseManager.allSkus;
		// nothing in this method grants levels, and the index must stay within that array.
		GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[7]);
	}
	public void unlockallboats()
	{
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
		print ("unlockallboats");
		GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[6]);
	}
	public void Noadds()
	{
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
		print ("Noadds");
		// This and the buyN handlers below differ only in the allSkus index they pass, 0 through
		// 5, so reordering that array changes which product each button buys.
		GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[0]);
	}
	
	public void buy1()
	{
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
		print ("5k");
		GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[1]);
	}
	public void buy2()
	{
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
		print ("10k");
		GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[2]);
	}
	public void buy3()
	{
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
		print ("20k");
		GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[3]);
	}
	public void buy4()
	{
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
		print ("30k");
		GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[4]);
	}
	public void buy5()
	{
		AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
		print ("50k");
		GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[5]);
	}
}
