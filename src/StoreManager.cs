/*
 * AddCash adds to the PlayerPrefs cash total, which counts as 0 while unset.
 */
using UnityEngine;

public class StoreManager : MonoBehaviour {

	public static string IngameCash = "IngameCash";
	public static string UnlockShipdata = "UnlockShipdata";

	public static void AddCash(int cash)
	{
		PlayerPrefs.SetInt(IngameCash, PlayerPrefs.GetInt(IngameCash) + cash);
	}
}
