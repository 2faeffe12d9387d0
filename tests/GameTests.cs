/*
 * Each test starts from the constructor's reset and a freshly built scene. It then drives the
 * game's scripts directly, advances game time with PlayerLoop.Run, and checks object activity,
 * PlayerPrefs and printed lines. Build has already run one frame, so Time.time starts at 1/60 s,
 * and each frame adds 1/60 s while timeScale is 1. Statics the constructor leaves alone, such as
 * StaticVariables and GameManager.Is_GameStart, carry over between tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test for each thing the game does, on the example's scene built anew, with PlayerPrefs and the stand-ins' state reset.
public class GameTests
{
	readonly StringWriter output = new StringWriter();
	readonly ButtonsHandler buttons;
	static readonly string[] skus = InAppPurchaseManager.allSkus;

	public GameTests()
	{
		PlayerPrefs.DeleteAll();
		GoogleIAB.Reset();
		Advertisement.nextResult = null;
		AudioListener.volume = 1;
		Scene.Build();
		// Output is redirected after Build, so the first frame's prints never reach a test's
		// buffer.
		Console.SetOut(output);
		buttons = Get<ButtonsHandler>("Buttons");
	}

	static GameObject Obj(string name) => Scene.Objects[name];
	static T Get<T>(string name) => Obj(name).GetComponent<T>();
	static bool Shown(string name) => Obj(name).activeSelf;
	static int Cash => PlayerPrefs.GetInt(StoreManager.IngameCash);
	static (int ships, int levels) Unlocked => (PlayerPrefs.GetInt(StoreManager.UnlockShipdata), PlayerPrefs.GetInt(StaticVariables.prefs_Lvls));

	string Output()
	{
		var text = output.ToString();
		// Clearing the buffer makes each call return only what was printed since the previous
		// call.
		output.GetStringBuilder().Clear();
		return text;
	}

	static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.Equal(expected.x, actual.x, 3);
		Assert.Equal(expected.y, actual.y, 3);
		Assert.Equal(expected.z, actual.z, 3);
	}

	[Fact]
	public void BorderCheckStopsTheShipWhileItsBackIsInABorder()
	{
		var ship = Obj("Ship");
		ShipController.mSpeed = 5;
		ship.SendMessage("OnTriggerEnter", Get<Collider>("Buoy"));
		// The untagged Buoy changes nothing; only the Border-tagged box sets the flags and zeroes
		// the speed.
		Assert.False(BackBorderCheck.Is_Back || ShipController.shallowWater);
		Assert.Equal(5, ShipController.mSpeed);
		ship.SendMessage("OnTriggerEnter", Get<Collider>("Border"));
		Assert.True(BackBorderCheck.Is_Back && ShipController.shallowWater);
		Assert.Equal(0, ShipController.mSpeed);
		ship.SendMessage("OnTriggerExit", Get<Collider>("Buoy"));
		Assert.True(BackBorderCheck.Is_Back);
		ship.SendMessage("OnTriggerExit", Get<Collider>("Border"));
		Assert.False(BackBorderCheck.Is_Back || ShipController.shallowWater);
	}

	[Fact]
	public void EveryButtonPlaysTheClickAtTheCamera()
	{
		foreach (var button in typeof(ButtonsHandler).GetMethods().Where(m => m.DeclaringType == typeof(ButtonsHandler)))
		{
			// Pause_Pressed leaves timeScale at 0, which freezes Time.time and with it every
			// pending Invoke, so timeScale is reset before each press.
			Time.timeScale = 1;
			button.Invoke(buttons, button.GetParameters().Select(p => (object)"message").ToArray());
			// 15 frames add 0.25 s of game time before the output is checked.
			PlayerLoop.Run(15);
			Assert.True(Output().Contains("Sound BUTTON at (0, 1, -10)"), button.Name);
		}
	}

	[Fact]
	public void MenuButtonsShowAndHideTheirPanels()
	{
		buttons.Continue_Pressed();
		// Continue_Pressed swaps the panels after a delay: 6 more frames (0.1 s) change nothing,
		// and after 15 frames (0.25 s) the swap is done.
		PlayerLoop.Run(6);
		Assert.True(Shown("TitleMenu") && !Shown("Menuu"));
		PlayerLoop.Run(9);
		Assert.True(Shown("Menuu") && !Shown("TitleMenu"));
		buttons.Play_M_Pressed();
		Assert.True(Shown("LevelSelect"));
		buttons.Back_LS_Pressed();
		Assert.False(Shown("LevelSelect"));
		buttons.Settings_Pressed();
		Assert.True(Shown("Settings"));
		buttons.Back_Sett_Pressed();
		Assert.False(Shown("Settings"));
		buttons.Store_Pressed();
		Assert.True(Shown("Store"));
		buttons.Back_Store_Pressed();
		Assert.True(Shown("Menuu") && !Shown("Store"));
	}

	[Fact]
	public void SceneButtonsLoadTheirLevelsAndSetTheFlags()
	{
		buttons.Back_SS_Pressed();
		Assert.Equal("ShipSelection", Application.loadedLevelName);
		buttons.Play_SS_Pressed();
		Assert.Equal("AllLevels", Application.loadedLevelName);
		buttons.Replay_Pressed();
		Assert.Equal(("Loading", "AllLevels"), (Application.loadedLevelName, StaticVariables.sv_LoadScene));
		// These statics are not reset by the constructor and may hold earlier values, so both
		// start false.
		StaticVariables.sv_goToLvl = StaticVariables.sv_goToMenu = false;
		buttons.Home_L();
		Assert.Equal("MenuScene", StaticVariables.sv_LoadScene);
		Assert.True(StaticVariables.sv_goToMenu && !StaticVariables.sv_goToLvl);
		buttons.Home_Pressed();
		Assert.True(StaticVariables.sv_goToLvl);
		buttons.Next_Pressed();
		Assert.True(!Shown("LevelComplete") && Shown("FactPage"));
	}

	[Fact]
	public void PauseStopsTimeAndResumeRestartsIt()
	{
		// Is_GameStart is static and not reset between tests, so it is set here.
		GameManager.Is_GameStart = true;
		buttons.Pause_Pressed();
		Assert.True(Shown("PausePage") && !GameManager.Is_GameStart);
		Assert.Equal(0, Time.timeScale);
		buttons.Resume_Pressed();
		Assert.False(Shown("PausePage"));
		Assert.Equal(1, Time.timeScale);
	}

	[Theory]
	[InlineData("MoreGames_Pressed", "Open market://search?q=pub:Example Studio")]
	[InlineData("Achievements", "Achievements UI opened")]
	[InlineData("LeaderBoard", "Leaderboard UI opened")]
	public void OutsideButtonsOpenTheirPages(string button, string opened)
	{
		typeof(ButtonsHandler).GetMethod(button).Invoke(buttons, null);
		Assert.Contains(opened, Output());
	}

	[Fact]
	public void UnlockButtonsOpenEverythingWithoutPurchase()
	{
		// With no prefs, the unlocked count defaults to 1, so only lock index 0 is hidden:
		// LevelLock1 is off, while LevelLock2 and ShipLock3 are on.
		Assert.True(!Shown("LevelLock1") && Shown("LevelLock2") && Shown("ShipLock3"));
		buttons.unlockalllevels();
		buttons.unlckallboats();
		Assert.Equal((10, 20), Unlocked);
		buttons.UnlockLevels_Pressed();
		Assert.False(Shown("LevelLock2") || Shown("LevelLock3"));
		// After this clear, the hidden ship locks can come only from UnlockShips_Pressed itself,
		// and the Output call drops the earlier prints.
		PlayerPrefs.DeleteAll();
		Output();
		buttons.UnlockShips_Pressed();
		Assert.False(Shown("ShipLock2") || Shown("ShipLock3"));
		// The level list is never reset and InGame is the first name ever loaded, so it keeps
		// index 0 in every test.
		Assert.Contains("Level 0 loaded: InGame", Output());
	}

	[Fact]
	public void UnpaidPurchaseGrantsNothingAndAsksTheInventoryWhichConsumesWhatIsOwned()
	{
		GoogleIAB.listed[skus[1]] = "$0.99";
		GoogleIAB.paid.Add(skus[6]);
		buttons.unlockallboats();
		Assert.Equal((10, 0), Unlocked);
		// After this clear, the 10 ships below can only come back from the inventory query
		// consuming the owned skus[6]; buy1's sku is unpaid, so it grants no cash.
		PlayerPrefs.DeleteAll();
		buttons.buy1();
		Assert.Equal(0, Cash);
		Assert.Equal("$0.99", PlayerPrefs.GetString(skus[1]));
		Assert.Equal((10, 0), Unlocked);
		Assert.Empty(GoogleIAB.owned);
	}

	[Fact]
	public void PaidPurchasesGrantTheirSkuAndAreConsumedByTheInventoryQueryAfterFiveSeconds()
	{
		GoogleIAB.paid.UnionWith(new[] { skus[0], skus[1], skus[7] });
		buttons.Noadds();
		buttons.buy1();
		buttons.unlockalllevelz();
		AssertGranted();
		PlayerPrefs.DeleteAll();
		// 290 frames bring Time.time to 291/60 ≈ 4.85 s, short of five seconds. 20 more reach
		// 311/60 ≈ 5.18 s, by which point all three grants are back.
		PlayerLoop.Run(290);
		Assert.Equal(0, Cash);
		PlayerLoop.Run(20);
		AssertGranted();

		void AssertGranted()
		{
			Assert.Equal("true", PlayerPrefs.GetString(gameConfigs.NoAdsDone));
			Assert.Equal(5000, Cash);
			Assert.Equal((0, 20), Unlocked);
		}
	}

	[Fact]
	public void SoundButtonTogglesSoundAndItsTexture()
	{
		var icon = Get<GUITexture>("AudioEffect");
		// A null or unrelated name must leave the volume and icon untouched; the icon texture
		// stays null until the first toggle.
		ClickEventManager.CheckGUIClick(null);
		ClickEventManager.CheckGUIClick("PlayButton");
		Assert.Equal(1, AudioListener.volume);
		Assert.Null(icon.texture);
		ClickEventManager.CheckGUIClick("SoundButton");
		Assert.Equal((0f, "SoundOff"), (AudioListener.volume, icon.texture.name));
		ClickEventManager.CheckGUIClick("SoundButton");
		Assert.Equal((1f, "SoundOn"), (AudioListener.volume, icon.texture.name));
	}

	[Fact]
	public void UnlockPopupAlternatesItsOfferAndBuysIt()
	{
		var popup = Get<UnlcokAllLevelsAndShips>("UnlockPopup");
		Assert.False(Shown("UnlockPopup"));
		popup.ShowUnlockPopup();
		Assert.True(Shown("UnlockPopup"));
		Assert.Equal("Unlock All Levels", Get<Text>("UnlockPopup").text);
		popup.UnlockProduct();
		Assert.False(Shown("UnlockPopup"));
		Assert.Contains("purchase of " + skus[7] + " not paid", Output());
		// The popup offers the product other than the text passed: the levels text gives the ships
		// offer, which is bought through skus[6].
		popup.ShowUnlockPopup("Unlock All Levels");
		Assert.Equal("Unlock All Ships", Get<Text>("UnlockPopup").text);
		GoogleIAB.paid.Add(skus[6]);
		popup.UnlockProduct();
		Assert.Equal((10, 0), Unlocked);
	}

	[Fact]
	public void PushAddsCoinsAndTrainsOnlyWhenNotActive()
	{
		GameConfigs2015.TesterFetched(true);
		Assert.Equal("1", OneSignal.tags["testertimuz"]);
		var data = new Dictionary<string, object> { ["coins"] = "100", ["train"] = "3" };
		OneSignal.Receive("gift", data, true);
		Assert.Equal(0, PlayerPrefs.GetInt(GlobalVariables.sTotalCoinsAvaliable));
		Assert.Contains("Push Opened", Output());
		OneSignal.Receive("gift", data, false);
		Assert.Equal(100, PlayerPrefs.GetInt(GlobalVariables.sTotalCoinsAvaliable));
		Assert.Equal("1001000000", PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString));
		Assert.Contains("100 Coins added successfully..", Output());
	}

	[Fact]
	public void LocalRemindersAreRescheduledEveryThreeDaysUnderRisingIds()
	{
		PushNotificator.ShowLocalNotification(0);
		PushNotificator.ShowLocalNotification(0);
		Assert.Equal(new[] { 6, 7, 8, 9, 10 }, LocalNotification.pending.Keys.OrderBy(id => id));
		// 259200 s is three days, so the five delays are 3, 6, 9, 12 and 15 days.
		Assert.Equal(new[] { 259200, 518400, 777600, 1036800, 1296000 }, LocalNotification.pending.Values.Select(n => n.delay).OrderBy(d => d));
		Assert.All(LocalNotification.pending.Values, n => Assert.Contains("Pastr", n.message));
		Assert.Equal(10, PlayerPrefs.GetInt("wklyNotificationID"));
	}

	[Fact]
	public void TimerTextCountsDownByFrameTime()
	{
		PlayerLoop.Run(59);
		// Build's frame plus 59 more make 60 frames of 1/60 s, or one second, so the text reads -1
		// to three decimals.
		Assert.Equal(-1, float.Parse(Get<GUIText>("Timer").text), 3);
	}

	[Fact]
	public void OnlyAFinishedRewardedVideoPaysOut()
	{
		var ad = Get<video>("Video");
		PlayerPrefs.SetInt(StoreManager.IngameCash, 100);
		Advertisement.nextResult = ShowResult.Skipped;
		// Show clears nextResult after use, so only this first show is Skipped. The second is
		// Finished, which Show gives only once Initialize has run.
		ad.clicks();
		Assert.Equal(100, Cash);
		ad.clicks();
		Assert.Equal(600, Cash);
		Assert.Contains("You Earned 500 Coins", Output());
	}

	[Fact]
	public void ContinueButtonsScaleInOneAfterAnother()
	{
		float Scale(string button) => Obj(button).transform.localScale.x;
		Assert.False(Shown("Helppage"));
		// Counting Build's frame, that is 15 frames, or 0.25 s: Button1 is furthest along, and
		// Button3 still sits at scale 0.
		PlayerLoop.Run(14);
		Assert.True(Scale("Button1") > Scale("Button2") && Scale("Button2") > 0 && Scale("Button3") == 0);
		PlayerLoop.Run(60);
		Assert.All(new[] { "Button1", "Button2", "Button3" }, b => Assert.Equal(1, Scale(b)));
	}

	[Fact]
	public void ContinueBarDrainsIntoTheLevelFailPage()
	{
		Get<watchvideo>("WatchVideo").ShowBar();
		// 190 frames leave the bar under a tenth full; 20 more empty it and swap in the fail page.
		PlayerLoop.Run(190);
		Assert.True(Shown("WatchVideo") && Get<Image>("WatchVideo").fillAmount < 0.1f);
		PlayerLoop.Run(20);
		Assert.True(!Shown("WatchVideo") && Shown("LevelFailPage"));
	}

	[Fact]
	public void WatchedVideoPutsTheShipBackInsteadOfFailing()
	{
		var watch = Get<watchvideo>("WatchVideo");
		var ship = Obj("Ship").transform;
		watch.ShowBar();
		ship.position = new Vector3(3, 0, 40);
		ship.rotation = Quaternion.Euler(0, 90, 0);
		Advertisement.nextResult = ShowResult.Skipped;
		watch.ShowVideo();
		PlayerLoop.Run(300);
		Assert.True(Shown("WatchVideo") && !Shown("LevelFailPage"));
		Assert.Equal(40, ship.position.z);
		watch.ShowVideo();
		// The finished video restores the pose copied at Start: the Ship box's (0, 0.5, 20) with
		// an identity rotation, so up is (0, 1, 0) and forward is (0, 0, 1).
		Near(new Vector3(0, 0.5f, 20), ship.position);
		Near(new Vector3(0, 1, 0), ship.up);
		Near(new Vector3(0, 0, 1), ship.rotation * new Vector3(0, 0, 1));
		Assert.True(GameManager.Is_GameStart && !Shown("WatchVideo"));
	}

	[Fact]
	public void WheelSitsOnTheGroundSpinsSteersAndCarriesWhatHitsIt()
	{
		var wheel = Obj("Wheel").transform;
		var collider = Get<WheelCollider>("WheelCollider");
		// 0.5 is the Ground's top at y 0 plus the collider's 0.5 radius.
		Near(new Vector3(0, 0.5f, 0), wheel.position);
		collider.rpm = 10;
		collider.steerAngle = 30;
		PlayerLoop.Run(60);
		// 10 rpm for one second is 10 × 360 / 60 = 60 degrees of spin, and steerAngle 30 is the
		// yaw.
		Near(Quaternion.Euler(60, 30, 0) * new Vector3(0, 0, 1), wheel.rotation * new Vector3(0, 0, 1));
		collider.transform.position = new Vector3(200, 0.7f, 0);
		PlayerLoop.Run(1);
		// At x 200 the wheel is beyond the 100-wide Ground, which spans x -50 to 50. The expected
		// 0.4 is the collider's 0.7 less the 0.3 suspension distance.
		Near(new Vector3(200, 0.4f, 0), wheel.position);
		Obj("Wheel").SendMessage("OnCollisionEnter", new Collision { gameObject = Obj("Rock") });
		Assert.Same(wheel, Obj("Rock").transform.parent);
	}
}
