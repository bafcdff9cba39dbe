/*
 * When the player dies, it ends the game through GameManager.GameOver and then runs the base death
 * handling.
 */
using UnityEngine;

public class PlayerDead : FlightOnDead
{
	void Start ()
	{
		
	}
	
	public override void OnDead (GameObject killer)
	{
		var gameManager = (GameManager)FindObjectOfType(typeof(GameManager));
		gameManager.GameOver ();
		base.OnDead (killer);
		
		
	}
}
