// Stands in for the ad service: its scene object (i6parser) and its banner manager (IAS_Manager).
// No ad is real: a shown ad is only logged and counted.
using UnityEngine;

public class i6parser : MonoBehaviour
{
	public bool gameFirstStart;
	public int interstitialsShown;

	// Keeps its object across level loads; a second one removes itself.
	void Awake()
	{
		if (FindObjectOfType(typeof(i6parser)) != this) {
			Destroy(gameObject);
			return;
		}
		DontDestroyOnLoad(gameObject);
	}

	public void showInterstitial()
	{
		Debug.Log("interstitial shown");
		interstitialsShown++;
	}
}

public class IAS_Manager
{
	public static IAS_Manager Instance = new IAS_Manager();

	public void ResetMainBanners() { Debug.Log("ResetMainBanners"); }
	public void ResetBackscreenBanners() { Debug.Log("ResetBackscreenBanners"); }
}
