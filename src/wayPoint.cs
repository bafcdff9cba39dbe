using UnityEngine;

public class wayPoint : MonoBehaviour {
	
	Transform player;
	// Use this for initialization
	void Start () {
		player=GameObject.FindGameObjectWithTag("Player").transform;
	}
	
	// Update is called once per frame
	void Update () {
		if (player){
			// Kept at the player's altitude, so only horizontal distance counts. Within 50 units
			// it destroys itself, which missions count as done.
			transform.position=new Vector3(transform.position.x, player.position.y, transform.position.z);
			transform.LookAt(player.position);
			
			if (Vector3.Distance(transform.position, player.position)<50){
				Destroy(gameObject);
			}
		}
	}
}
