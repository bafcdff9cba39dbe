using UnityEngine;

public class rotator : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Turns 10 degrees per second about the local Y axis, independent of frame rate.
		transform.Rotate(Vector3.up*Time.deltaTime*10);
	}
}
