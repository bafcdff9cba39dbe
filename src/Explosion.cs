/*
 * When spawned, it plays one randomly chosen clip if any are assigned. It then pushes every
 * rigidbody within Radius away from this position with Force and an upward modifier of 3.
 */
using UnityEngine;

public class Explosion : MonoBehaviour
{
	public int Force;
	public int Radius;
	public AudioClip[] Sounds;
	
	// Use this for initialization
	void Start ()
	{
		var explosionPos = transform.position;
		Collider[] Objects = Physics.OverlapSphere (explosionPos, Radius);
		if(Sounds.Length>0){AudioSource.PlayClipAtPoint(Sounds[Random.Range(0, Sounds.Length)], transform.position);}
		foreach (Collider hit in Objects)
		{
			if (hit.GetComponent<Rigidbody>())
			hit.GetComponent<Rigidbody>().AddExplosionForce(Force, explosionPos, Radius, 3.0f);
		}
	}
}
