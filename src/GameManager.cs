using UnityEngine;

/// <summary>
/// Holds the seconds left in the level and ends the game when the player dies.
/// </summary>
public class GameManager : MonoBehaviour
{
	public float time;
	
	void Update ()
	{
		// Scaled time, so the clock stands still while the game is paused.
		time -= Time.deltaTime;
	}
	
	public void GameOver ()
	{
		var ui = (GameUI)FindObjectOfType(typeof(GameUI));
		ui.Mode = 1;
	}
}
