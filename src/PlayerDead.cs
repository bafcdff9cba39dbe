using UnityEngine;

public class PlayerDead : FlightOnDead
{
	void Start ()
	{
		
	}
	
	public override void OnDead (GameObject killer)
	{
		// Game over is triggered before the base death handling runs.
		var a = (GameManager)FindObjectOfType(typeof(GameManager));
		a.GameOver ();
		base.OnDead (killer);
		
		
	}
}
