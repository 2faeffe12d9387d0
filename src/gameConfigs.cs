using UnityEngine;

public class gameConfigs : MonoBehaviour {

	public static string NoAdsDone = "NoAdsDone";
	public static gameConfigs mee;

	void Awake()
	{
		mee = this;
	}

	// An Android toast on the device; logged here.
	public void jarToast(string msg)
	{
		Debug.Log(msg);
	}
}
