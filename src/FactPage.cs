/*
 * Awake stores the last awakened instance in Instance; ShowFactPage activates that component's own
 * object.
 */
using UnityEngine;

public class FactPage : MonoBehaviour {

	public static FactPage Instance;

	void Awake()
	{
		Instance = this;
	}

	public void ShowFactPage()
	{
		gameObject.SetActive(true);
	}
}
