using UnityEngine;

public class LevelSelectionManager : MonoBehaviour {

	public static LevelSelectionManager Instance;
	public GameObject[] LevelLocks;

	void Awake()
	{
		Instance = this;
	}

	void Start () {
		CheckLocksLevels();
	}

	// A level's lock shows from the count of unlocked levels on.
	public void CheckLocksLevels()
	{
		int unlocked = PlayerPrefs.GetInt(StaticVariables.prefs_Lvls, 1);
		for (int i = 0; i < LevelLocks.Length; i++)
			LevelLocks[i].SetActive(i >= unlocked);
	}
}
