/*
 * At start, gives each child renderer except particle and trail renderers the swap shader, then
 * sets its outline color and thickness.
 */
using UnityEngine;

public class swapShader : MonoBehaviour {
	public Shader swap;
	public Color _color;
	public float _thickness;

	// Use this for initialization
	void Start () {
		Renderer[] graphics = GetComponentsInChildren<Renderer>();
			foreach(Renderer gry in graphics)
			{
				if(!gry.gameObject.GetComponent<ParticleSystem>() && !gry.gameObject.GetComponent<TrailRenderer>())
				{
					// Renderer.material yields a per-renderer material instance, so shared assets
					// are left unchanged.
					gry.material.shader = swap;
					gry.material.SetColor("_OutlineColor",_color);
					gry.material.SetFloat("_Outline",_thickness);
				}
			}
	}
}
