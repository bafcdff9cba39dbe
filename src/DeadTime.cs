using UnityEngine;

public class DeadTime : MonoBehaviour
{
	public float LifeTime = 3.0f;
	
	// Use this for initialization
	void Start ()
	{
		// The object removes itself LifeTime seconds after starting, 3 by default.
		Destroy (gameObject, LifeTime);
	}
	
	void Update ()
	{
		
	}
}
