/*
 * Flags contact between this trigger and colliders tagged Border: on entry it sets the shared
 * back-contact and shallow-water flags and zeroes ShipController speed; on exit it clears both
 * flags.
 */
using UnityEngine;

public class BackBorderCheck : MonoBehaviour {

	public static bool Is_Back = false;
	void Start () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Border")
		{
			Is_Back = true;
			ShipController.shallowWater = true;
			Debug.Log ("BackEnter:: " +other.gameObject.tag );
			ShipController.mSpeed = 0.0f;
		}
	}
	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag == "Border")
		{
			Is_Back = false;
			Debug.Log ("BackExit:: " +other.gameObject.tag );
			ShipController.shallowWater = false; 
		}
	}
}
