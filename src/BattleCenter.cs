using UnityEngine;

/// <summary>
/// Only carries the FixedFloor flag. Start does nothing.
/// </summary>
public class BattleCenter : MonoBehaviour {

	public bool FixedFloor = true;
	// Use this for initialization
	void Start () {
		
	}
}
