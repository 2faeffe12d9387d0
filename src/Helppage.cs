/*
 * Awake stores the last awakened instance in Instance; CloseHelpPage deactivates that component's
 * own object.
 */
using UnityEngine;

public class Helppage : MonoBehaviour {

	public static Helppage Instance;

	void Awake()
	{
		Instance = this;
	}

	public void CloseHelpPage()
	{
		gameObject.SetActive(false);
	}
}
