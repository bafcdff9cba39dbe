using UnityEngine;

/// <summary>
/// Steers the player's plane by the device's tilt or by the cockpit stick while Active.
/// </summary>
public class PlayerController : MonoBehaviour
{
	public bool Active;
	public bool Acceleration;
	public float AccelerationSensitivity;
	private Vector3 level;
	private FlightSystem flight;
	private cockpitControl cockpit;
	
	void Start ()
	{
		flight = GetComponent<FlightSystem> ();
		cockpit = (cockpitControl)FindObjectOfType(typeof(cockpitControl));
		Acceleration = PlayerPrefs.GetInt ("acceleration") == 1;
		AccelerationSensitivity = PlayerPrefs.GetFloat ("AccelerationSensitivity");
	}
	
	/// <summary>
	/// The device's present tilt becomes level.
	/// </summary>
	public void resetAccel ()
	{
		level = Input.acceleration;
	}
	
	void Update ()
	{
		if (Active) {
			Vector2 axis;
			if (Acceleration) {
				Vector3 tilt = Input.acceleration - level;
				axis = new Vector2 (tilt.x, tilt.y) * AccelerationSensitivity;
			} else {
				// The knob 160 right is full right; 80 down (pulled back) is full nose up.
				axis = new Vector2 (cockpit.Joystick.localPosition.x / 160, -cockpit.Joystick.localPosition.y / 80);
			}
			flight.AxisControl (new Vector2 (Mathf.Clamp (axis.x, -1, 1), Mathf.Clamp (axis.y, -1, 1)));
		}
	}
}
