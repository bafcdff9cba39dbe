using UnityEngine;

public class menuCamera : MonoBehaviour {

	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	void LateUpdate () {
		// Falls back to the spawned menu plane by its clone name; if none exists, Find returns
		// null and .transform throws.
		if(!target) target = GameObject.Find("WW2AI(Clone)").transform;
		// Calculate the current rotation angles
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		// Damping times deltaTime gives a frame-rate independent ease; LerpAngle takes the short
		// way across 0/360 degrees.
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
		
		// Set the position of the camera on top of the player.
		transform.position = target.position;
		// Places the camera distance units behind the target along its smoothed heading, before
		// the height is overridden.
		transform.position -= currentRotation * Vector3.forward * distance;
		
		// Set the height of the camera
		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
		
		transform.LookAt (target);
		
	}
}
