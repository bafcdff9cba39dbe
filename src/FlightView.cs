using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The chase camera: keeps Distance behind and Height above the Player-tagged plane, looking at
/// it. SwitchCameras steps through it and the cockpit cameras added to it.
/// </summary>
public class FlightView : MonoBehaviour
{
	public float Distance = 20, Height = 5;
	private List<Camera> cameras = new List<Camera> ();
	private int current;
	
	void Awake ()
	{
		cameras.Add (GetComponent<Camera> ());
	}
	
	void LateUpdate ()
	{
		GameObject player = GameObject.FindGameObjectWithTag ("Player");
		if (player) {
			transform.position = player.transform.position - player.transform.forward * Distance + Vector3.up * Height;
			transform.LookAt (player.transform);
		}
	}
	
	public void AddCamera (GameObject cam)
	{
		cam.GetComponent<Camera> ().enabled = false;
		cameras.Add (cam.GetComponent<Camera> ());
	}
	
	public void SwitchCameras ()
	{
		current = (current + 1) % cameras.Count;
		for (int i = 0; i < cameras.Count; i++) {
			cameras[i].enabled = i == current;
		}
	}
}
