/*
 * Turns on depth-texture rendering for the attached Camera once at start, but only when no depth
 * mode is already set.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class EnableCameraDepthInForward : MonoBehaviour {
	
	void Start(){
		Set ();
	}
	
	private void Set() {
		if (GetComponent<Camera>().depthTextureMode == DepthTextureMode.None) {
			GetComponent<Camera>().depthTextureMode = DepthTextureMode.Depth;
		}
	}
	
}
