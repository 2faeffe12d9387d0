/*
 * Builds the game's only scene in code and keeps each object by name in Objects. Make creates and
 * registers an object, Add puts a component on a named object and makes the object if needed, and
 * Box places an object with a box collider. This engine calls Awake as each component is added, so
 * every Instance static is set during Build. Start waits for the single frame run at the end of
 * Build.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// The host's part: the one scene, its objects and their inspector wiring as the editor would hold them.
public static class Scene
{
	public static Dictionary<string, GameObject> Objects = new Dictionary<string, GameObject>();

	static GameObject Make(string name, bool active = true, string tag = "Untagged")
	{
		var g = new GameObject(name) { tag = tag };
		g.SetActive(active);
		// A repeated name replaces the entry here, but the older object stays in the engine's
		// list.
		return Objects[name] = g;
	}

	static T Add<T>(string name) where T : Component, new() => (Objects.TryGetValue(name, out var g) ? g : Make(name)).AddComponent<T>();

	static Collider Box(string name, float x, float y, float z, float size, string tag = "Untagged")
	{
		Make(name, tag: tag).transform.position = new Vector3(x, y, z);
		var box = Add<Collider>(name);
		// Ground gets zero height, which makes it a flat 100 by 100 plane at y 0; the other boxes
		// are cubes.
		box.size = new Vector3(size, name == "Ground" ? 0 : size, size);
		return box;
	}

	// Loads the scene "InGame" and runs its first frame.
	public static void Build()
	{
		// Clears the engine's objects and pending Invokes; the scripts' own static fields and
		// PlayerPrefs are left as they are.
		PlayerLoop.Reset();
		Objects.Clear();
		Make("Main Camera", tag: "MainCamera").transform.position = new Vector3(0, 1, -10);
		Add<GUITexture>("AudioEffect");
		var sound = Add<SoundTextureChanger>("AudioEffect");
		sound.SoundOn = new Texture { name = "SoundOn" };
		sound.SoundOff = new Texture { name = "SoundOff" };
		Add<ButtonsHandler>("Buttons");
		Add<ClickEventManager>("Buttons");
		Add<gameConfigs>("Configs");
		Add<InAppPurchaseManager>("IAP");
		Add<PushNotificator>("Push");
		var menu = Add<MenuManager>("Menu");
		menu.Menuu = Make("Menuu", false);
		menu.TitleMenu = Make("TitleMenu");
		menu.LevelSelect = Make("LevelSelect", false);
		menu.Settings = Make("Settings", false);
		menu.Store = Make("Store", false);
		Add<LevelSelectionManager>("LevelSelection").LevelLocks = new[] { Make("LevelLock1"), Make("LevelLock2"), Make("LevelLock3") };
		Add<ShipSelectionManager>("ShipSelection").ShipLocks = new[] { Make("ShipLock1"), Make("ShipLock2"), Make("ShipLock3") };
		Box("Ship", 0, 0.5f, 20, 1);
		Add<BackBorderCheck>("Ship");
		var game = Add<GameManager>("GameManager");
		game.PausePage = Make("PausePage", false);
		game.LevelFailPage = Make("LevelFailPage", false);
		game.Ship = Objects["Ship"];
		Add<LevelCompletePage>("LevelComplete");
		// FactPage is made inactive before its component is added, so its Awake still runs but
		// OnEnable and Start wait until the page is shown.
		Make("FactPage", false);
		Add<FactPage>("FactPage");
		Add<UnlcokAllLevelsAndShips>("UnlockPopup").Tittle = Add<Text>("UnlockPopup");
		Add<testTime>("Timer").timertext = Add<GUIText>("Timer");
		Add<video>("Video");
		var watch = Add<watchvideo>("WatchVideo");
		watch.RoundBar = Add<Image>("WatchVideo");
		watch.AllButtons = new[] { Make("Button1"), Make("Button2"), Make("Button3") };
		Add<Helppage>("Helppage");
		Box("Border", 0, 0, 30, 10, "Border");
		Box("Buoy", 5, 0, 20, 1);
		Box("Ground", 0, 0, 0, 100);
		Box("Rock", 0, 0, -5, 1);
		Make("WheelCollider").transform.position = new Vector3(0, 0.7f, 0);
		var wheel = Add<WheelCollider>("WheelCollider");
		wheel.radius = 0.5f;
		wheel.suspensionDistance = 0.3f;
		Add<wheelalign>("Wheel").corresponding = wheel;
		Application.LoadLevel("InGame");
		PlayerLoop.Run(1);
	}
}
