using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Flies a plane: eases its speed toward the throttle, turns it by this frame's steering, moves it
/// along its forward and rests it on the ground found straight below.
/// </summary>
public class FlightSystem : MonoBehaviour
{
	public float Speed = 50, TakeOffSpeed = 20, TurnSpeed = 40, GroundHeight = 2;
	public float MoveSpeed;
	public bool landed;
	/// <summary>
	/// Bank, easing toward the steering's x: -1 full left, 1 full right.
	/// </summary>
	public float roll;
	/// <summary>
	/// Heading and pitch without the bank.
	/// </summary>
	public Quaternion mainRot;
	public Slider throttle;
	private Vector2 axis;
	
	void Awake ()
	{
		mainRot = transform.rotation;
	}
	
	/// <summary>
	/// This frame's steering: x turns right, y above 0 raises the nose, each -1..1.
	/// </summary>
	public void AxisControl (Vector2 axis)
	{
		this.axis = axis;
	}
	
	void Update ()
	{
		float power = 1;
		if (throttle)
			power = throttle.value / throttle.maxValue;
		MoveSpeed = Mathf.Lerp (MoveSpeed, Speed * power, Time.deltaTime * 0.5f);
		
		// On the ground below take-off speed the plane only taxis left and right.
		if (landed && MoveSpeed < TakeOffSpeed)
			axis.y = 0;
		// Yaw about the world's up and pitch about the plane's own right keep mainRot free of bank.
		mainRot = Quaternion.Euler (0, axis.x * TurnSpeed * Time.deltaTime, 0) * mainRot * Quaternion.Euler (-axis.y * TurnSpeed * Time.deltaTime, 0, 0);
		roll = Mathf.Lerp (roll, axis.x, Time.deltaTime * 2);
		axis = Vector2.zero;
		
		transform.position += mainRot * Vector3.forward * MoveSpeed * Time.deltaTime;
		// Too slow to fly: it sinks at up to 9.8 units a second.
		if (MoveSpeed < TakeOffSpeed)
			transform.position -= Vector3.up * 9.8f * (1 - MoveSpeed / TakeOffSpeed) * Time.deltaTime;
		
		RaycastHit hit;
		// A hair above GroundHeight still counts, so rounding never makes a resting plane airborne.
		if (Physics.Raycast (new Ray (transform.position, -Vector3.up), out hit) && hit.distance <= GroundHeight + 0.01f) {
			transform.position = hit.point + Vector3.up * GroundHeight;
			// Nose no lower than level on the ground.
			Vector3 angles = mainRot.eulerAngles;
			if (angles.x > 0 && angles.x <= 90)
				mainRot = Quaternion.Euler (0, angles.y, 0);
			landed = true;
		} else {
			landed = false;
		}
		transform.rotation = mainRot * Quaternion.Euler (0, 0, -roll * 30);
	}
}
