/*
 * Awake stores the last awakened instance in Instance; HideLevelComplete deactivates that
 * component's own object.
 */
using UnityEngine;

public class LevelCompletePage : MonoBehaviour {

	public static LevelCompletePage Instance;

	void Awake()
	{
		Instance = this;
	}

	public void HideLevelComplete()
	{
		gameObject.SetActive(false);
	}
}
