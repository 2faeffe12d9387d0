using UnityEngine;


// Use this script to make sure the Vehicle's rendered wheels
// are always aligned with their WheelColliders
public class wheelalign : MonoBehaviour{
	private float rotationvalue;
	public WheelCollider corresponding;

	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{		
		// Place the wheel on the ground below the WheelCollider, or at full suspension travel if nothing is hit,
		// and apply some rotationvalue to the x axis so the wheels can spin
		// if rpm is zero no rotationvalue is applied but the wheels can still be steered using the WheelCollider's steerangle


		RaycastHit hit;
		Vector3 wheelPos = corresponding.transform.TransformPoint(corresponding.center);
		// The ray reaches suspensionDistance + radius, the farthest the ground can be; on a hit
		// the wheel centre sits one radius above it.
		if (Physics.Raycast(wheelPos, -corresponding.transform.up, out hit, corresponding.suspensionDistance + corresponding.radius)) 
		{
			transform.position = hit.point + (corresponding.transform.up * corresponding.radius);
		} 
		else 
		{
			transform.position = wheelPos - (corresponding.transform.up * corresponding.suspensionDistance);
		}

		// rpm * 6 turns revolutions per minute into degrees per second (360 / 60); 100 rpm over a
		// 0.02 s frame adds 12 degrees.
		rotationvalue += corresponding.rpm * 6 * Time.deltaTime;
		transform.rotation = corresponding.transform.rotation * Quaternion.Euler(rotationvalue, corresponding.steerAngle, 0);
	}

	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject)
		{
			// Anything that collides with the wheel becomes its child and moves with it.
			col.transform.parent = transform;
		}
	}
}
