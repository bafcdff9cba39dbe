/*
 * Polls each frame while a loading scene is shown: loading moves on to jetselect once it is fully
 * streamed, and loading3 moves on to game.
 */
using UnityEngine;
using UnityEngine.UI;

public class loadMenu : MonoBehaviour {

	void Update ()
	{
		if (Application.loadedLevelName == "loading")
		{
			if (Application.GetStreamProgressForLevel ("jetselect") == 1)
			{
				PlayerPrefs.SetInt("ads5", 0);
				Application.LoadLevel("jetselect");
			}
		}
		if (Application.loadedLevelName == "loading3")
		{
			if (Application.GetStreamProgressForLevel ("game") == 1)
			{
				Application.LoadLevel("game");
			}
			Debug.Log("game loading");
			// nextLevel sets ads5 to 5, which passes this check; the interstitial is then shown
			// once and the counter reset.
			if (PlayerPrefs.GetInt("ads5") > 4)
			{
				IAS_Manager.Instance.ResetMainBanners();
				GameObject.Find("IAS").GetComponent<i6parser>().showInterstitial();
				PlayerPrefs.SetInt("ads5", 0);
				Debug.Log("fullscreen ads shown");
			}
		}
	}
}
