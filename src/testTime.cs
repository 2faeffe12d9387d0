using UnityEngine;

public class testTime : MonoBehaviour {

	public GUIText timertext;
	private float time;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Subtracting frame time counts down in seconds regardless of frame rate.
		time -= Time.deltaTime;
		timertext.text = time.ToString ();
	}
}
