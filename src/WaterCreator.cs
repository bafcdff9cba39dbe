using UnityEngine;

public class WaterCreator : MonoBehaviour
{
		public int step;
		private Transform player;
		private Vector3 pos;
		private Vector2 textOffset;

		// Use this for initialization
		void Start ()
		{

				player = GameObject.FindGameObjectWithTag ("Player").transform;

		}
	
		// Update is called once per frame
		void Update ()
		{
			// Keeps the water under the player at a fixed height of -270 so the surface looks
			// endless.
			if(player) transform.position = new Vector3(player.position.x,-270,player.position.z);
		}
}
