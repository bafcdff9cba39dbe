using UnityEngine;

[RequireComponent(typeof(Light))]
public class FlashLight : MonoBehaviour {

	public float LightMult = 2;
	/// <summary>
	/// Dims by LightMult per second, so with 2 an intensity of 4 reaches zero in 2 seconds.
	/// </summary>
	void Update(){
		//IF LIGHT NO CALCULATES
		if(!GetComponent<Light>()){
			return;
		}
		//REMOVE LIGHT FROM TRACER LASER
		GetComponent<Light>().intensity -= LightMult * Time.deltaTime;
	}
}
