/*
 * At start, if the saved additionalplane flag for this scene is 1, replaces any child main texture
 * named f16 or ww2 with swap.
 */
using UnityEngine;

public class swapTexture : MonoBehaviour {
	public Texture swap;
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("additionalplane"+Application.loadedLevelName) == 1)
		{
		Renderer[] graphics = GetComponentsInChildren<Renderer>();
			foreach(Renderer gry in graphics)
			{
				if(gry.material.mainTexture.name == "f16" ||gry.material.mainTexture.name == "ww2")
			{
				gry.material.mainTexture = swap;
			}
			}
		}
	}
}
