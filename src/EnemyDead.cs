/*
 * Enemy death handling, adding nothing to the base FlightOnDead.OnDead behavior.
 */
using UnityEngine;

public class EnemyDead : FlightOnDead
{
	public override void OnDead (GameObject killer)
	{
		base.OnDead (killer);
		
		
	}
	
}
