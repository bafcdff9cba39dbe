/*
 * Each frame, scans every AudioSource in the scene and logs the name of any that has no mixer
 * group assigned.
 */
using UnityEngine;

public class findAudio : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		Object[] objs = FindObjectsOfType(typeof(AudioSource));
		for(int i=0; i<objs.Length; i++) {
			AudioSource aSrc = (AudioSource)objs[i];
			if(aSrc.outputAudioMixerGroup == null) {
				Debug.Log("Found bug in "+ aSrc.gameObject.name);
			}
		}
	}
}
