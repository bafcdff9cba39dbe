using UnityEngine;

/// <summary>
/// The player plane's cockpit views, which PlayerManager registers with the FlightView.
/// </summary>
public class Indicator : MonoBehaviour
{
	public Camera[] CockpitCamera;
}
