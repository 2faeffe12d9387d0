/*
 * Holds only two static fields: a shallow-water flag and a speed.
 */
using UnityEngine;

public class ShipController : MonoBehaviour {

	public static bool shallowWater = false;
	public static float mSpeed;
}
