/*
 * Ties the player's components together. Awake caches the Indicator and PlayerController, and
 * Start, which runs after Awake, registers the Indicator's cockpit cameras with the scene's
 * FlightView.
 */
using UnityEngine;

[RequireComponent (typeof (RadarSystem))]
[RequireComponent (typeof (PlayerController))]
[RequireComponent (typeof (PlayerDead))]
public class PlayerManager : MonoBehaviour
{
	[HideInInspector]
	public PlayerController	PlayerControl;
	[HideInInspector]
	public Indicator Indicate;
	
	void Awake ()
	{
		Indicate = GetComponent <Indicator> ();
		PlayerControl = GetComponent <PlayerController>();
	}
	
	void Start ()
	{
		var flightView = (FlightView)FindObjectOfType(typeof(FlightView));
		
		if (Indicate.CockpitCamera.Length > 0)
		for (int i = 0; i < Indicate.CockpitCamera.Length; i++)
		{
			// Null slots in CockpitCamera are skipped.
			if (Indicate.CockpitCamera[i] != null)
			flightView.AddCamera(Indicate.CockpitCamera[i].gameObject);
		}
	}
	
	void Update ()
	{

	}
}
