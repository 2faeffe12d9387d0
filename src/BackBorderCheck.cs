using UnityEngine;

public class BackBorderCheck : MonoBehaviour {

	public static bool Is_Back = false;
	void Start () {
	
	}
	void OnTriggerEnter(Collider Cold)
	{
		if(Cold.gameObject.tag == "Border")
		{
			Is_Back = true;
			ShipController.shallowWater = true;
			Debug.Log ("BackEnter:: " +Cold.gameObject.tag );
			ShipController.mSpeed = 0.0f;
		}
	}
	void OnTriggerExit(Collider Cold)
	{
		if(Cold.gameObject.tag == "Border")
		{
			Is_Back = false;
			Debug.Log ("BackExit:: " +Cold.gameObject.tag );
			ShipController.shallowWater = false; 
		}
	}
}
