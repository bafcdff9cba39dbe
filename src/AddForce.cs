using UnityEngine;

/// <summary>
/// Pushes and spins the Rigidbody once at Start. Without a Rigidbody nothing happens.
/// </summary>
public class AddForce : MonoBehaviour {

	public Vector3 Force;
	public bool RandomForce;
	public Vector3 TurqueForce;
	public bool RandomTurque;

	// Use this for initialization
	void Start () {
		//IF NO HAVE RIGIDBODY FALSE
		if (!GetComponent<Rigidbody>())
			return;
		//CALCULATE RANDOM ADDFORCE
		if (RandomForce) {
			// Each axis becomes a random value between minus and plus its set value, so Force
			// (10,0,5) gives x in -10..10, y 0, z in -5..5.
			Force = new Vector3 (Random.Range (-Force.x, Force.x), 
			                     Random.Range (-Force.y, Force.y), 
			                     Random.Range (-Force.z, Force.z));
		}
		//ADD FORCE FROM RIGIDBODY
		GetComponent<Rigidbody>().AddForce (Force);

		//CLAULATE TURQUE RANDOM FORCE
		if (RandomTurque) {
			TurqueForce = new Vector3(Random.Range (-TurqueForce.x, TurqueForce.x),
			                          Random.Range (-TurqueForce.y, TurqueForce.y),
			                          Random.Range (-TurqueForce.z, TurqueForce.z));
		}
		//Add TORQUE WORLD FROM RIGIDBODY
		GetComponent<Rigidbody>().AddTorque(TurqueForce);
	}	
}
