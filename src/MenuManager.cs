/*
 * Each _Come method activates one panel assigned in the inspector, and each _Go method deactivates
 * one. TitleMenu has only a _Go and Menuu only a _Come. CheckLocksLevels dereferences
 * LevelSelectionManager.Instance, so that component must have awakened first.
 */
using UnityEngine;

public class MenuManager : MonoBehaviour {

	public static MenuManager Instance;
	public GameObject Menuu, TitleMenu, LevelSelect, Settings, Store;

	void Awake()
	{
		Instance = this;
	}

	public void Menuu_Come() { Menuu.SetActive(true); }
	public void Title_Menu_Go() { TitleMenu.SetActive(false); }
	public void LvlSel_Come() { LevelSelect.SetActive(true); }
	public void LvlSel_Go() { LevelSelect.SetActive(false); }
	public void Settings_Come() { Settings.SetActive(true); }
	public void Settings_Go() { Settings.SetActive(false); }
	public void Store_Come() { Store.SetActive(true); }
	public void Store_Go() { Store.SetActive(false); }

	public void CheckLocksLevels()
	{
		LevelSelectionManager.Instance.CheckLocksLevels();
	}
}
