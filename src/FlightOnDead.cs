using UnityEngine;

/// <summary>
/// Death of a plane or target: leaves a copy of DeadEffect where it was and removes the object.
/// </summary>
public class FlightOnDead : MonoBehaviour
{
	public GameObject DeadEffect;
	
	public virtual void OnDead (GameObject killer)
	{
		if (DeadEffect)
			Instantiate (DeadEffect, transform.position, transform.rotation);
		Destroy (gameObject);
	}
}
