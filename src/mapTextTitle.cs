/*
 * Drives one map label. A player label tracks the Player-tagged object and floats above it, facing
 * the same way. Any other label is visible only while its linked object exists and is active.
 * Refresh does the per-update work and must be called from outside this class.
 */
using UnityEngine;
using UnityEngine.UI;

public class mapTextTitle : MonoBehaviour {
	public Transform linkedObject;
	public bool isPlayer;
	// Use this for initialization
	void Start () {
		if (isPlayer){
			linkedObject = GameObject.FindGameObjectWithTag("Player").transform;
		}else{
			GetComponent<Text>().color= new Color(0,0,0,0);
		}
	}
	
	public void Refresh () {
		if (isPlayer){
			// Pitching 90 degrees makes the label lie flat for a top-down map, and copying only
			// the yaw makes it turn with the player's heading.
			transform.rotation = Quaternion.Euler(90,linkedObject.transform.eulerAngles.y,0);
			transform.position = linkedObject.position + Vector3.up * 500;
			Debug.Log("player rotation: "+linkedObject.rotation);
		}else{
			if (linkedObject!=null){
				if (linkedObject.gameObject.activeSelf){
					GetComponent<Text>().color=Color.white;
				}else{
					GetComponent<Text>().color= new Color(0,0,0,0);
				}
			}else{
				GetComponent<Text>().color= new Color(0,0,0,0);
			}
		}
	}
}
