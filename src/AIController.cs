using UnityEngine;

/// <summary>
/// Flies an enemy plane: attacks the player within AttackDistance, turns back past PatrolDistance
/// from where it started, otherwise circles.
/// </summary>
[RequireComponent (typeof (FlightSystem))]
public class AIController : MonoBehaviour
{
	public float AttackDistance = 1500, PatrolDistance = 3000;
	public AIState State;
	private FlightSystem flight;
	private WeaponController weapon;
	private Vector3 startPosition;
	
	void Start ()
	{
		flight = GetComponent<FlightSystem> ();
		weapon = GetComponent<WeaponController> ();
		startPosition = transform.position;
	}
	
	void Update ()
	{
		GameObject player = GameObject.FindGameObjectWithTag ("Player");
		if (!player) {
			// No steering: straight on.
			State = AIState.Idle;
		} else if (Vector3.Distance (transform.position, player.transform.position) <= AttackDistance) {
			State = AIState.Attacking;
			SteerTo (player.transform.position);
			// Fires while the player is within 20 degrees ahead.
			if (weapon && Vector3.Angle (transform.forward, player.transform.position - transform.position) < 20)
				weapon.LaunchWeapon ();
		} else if (Vector3.Distance (transform.position, startPosition) > PatrolDistance) {
			State = AIState.TurnPosition;
			SteerTo (startPosition);
		} else {
			State = AIState.Patrol;
			flight.AxisControl (new Vector2 (0.3f, 0));
		}
	}
	
	void SteerTo (Vector3 point)
	{
		// The point's direction as the unbanked plane sees it: x right, y up.
		Vector3 dir = (Quaternion.Inverse (flight.mainRot) * (point - transform.position)).normalized;
		flight.AxisControl (new Vector2 (Mathf.Clamp (dir.x * 2, -1, 1), Mathf.Clamp (dir.y * 2, -1, 1)));
	}
}
