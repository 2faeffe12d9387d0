using System;
using UnityEngine;

public class GameConfigs2015 : MonoBehaviour {

	public static event Action<bool> TesterEventIm;

	// Called by the remote config with whether this device is a tester.
	public static void TesterFetched(bool isTester)
	{
		if (TesterEventIm != null)
			TesterEventIm(isTester);
	}
}
