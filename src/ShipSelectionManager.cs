using UnityEngine;

public class ShipSelectionManager : MonoBehaviour {

	public static ShipSelectionManager Instance;
	public GameObject[] ShipLocks;

	void Awake()
	{
		Instance = this;
	}

	void Start () {
		CheckLocksShip();
	}

	// A ship's lock shows from the count of unlocked ships on.
	public void CheckLocksShip()
	{
		int unlocked = PlayerPrefs.GetInt(StoreManager.UnlockShipdata, 1);
		for (int i = 0; i < ShipLocks.Length; i++)
			ShipLocks[i].SetActive(i >= unlocked);
	}
}
