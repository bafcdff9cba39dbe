using UnityEngine;

public class HealActive : MonoBehaviour {

	public int HPFill = 100;
	
	void OnTriggerEnter(Collider other){
		//GET DAMAGE MANAGER
		DamageManager DM = other.GetComponent<Collider>().gameObject.GetComponent<DamageManager>();
		if (DM) {
			// Adds HPFill on every trigger entry. Nothing here limits HP or removes this object.
			DM.HP+=HPFill;
		}
	}


	// Use this for initialization
	void Start () {
		
	}
}
