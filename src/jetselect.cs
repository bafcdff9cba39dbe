/*
 * Handles the aircraft choice in two scenes. In jetselect it unlocks slots from the saved
 * openedlevel, shows the chosen model, stats panel and slot sprites, and saves the pick.
 * gotoLevelSelect copies that pick to selectedjet. In game, Awake activates the selectedjet model
 * and Start destroys the other models.
 */
using UnityEngine;
using UnityEngine.UI;

public class jetselect : MonoBehaviour {

	public GameObject[] models;
	public GameObject[] parameters;
	public Sprite[] spriteActive, spriteNonActive;
	private Image startButton;
	private int openedjet = 0;

	/// <summary>
	/// Awake runs before Start, so in game the chosen model is already active when Start deletes
	/// the inactive ones.
	/// </summary>
	void Awake()
	{
		if(Application.loadedLevelName=="game")
		{
			selectJet(PlayerPrefs.GetInt("selectedjet"));
		}
	}
	// Use this for initialization
	void Start () {
		if(Application.loadedLevelName=="jetselect")
		{
			Time.timeScale = 1;
			startButton = GameObject.Find("startButton").GetComponent<Image>();
			// openedjet is the highest unlocked slot index: openedlevel 13 or more unlocks all
			// three slots, 7 to 12 unlocks two, and anything lower unlocks one. Unlocked slot
			// images are tinted white.
			if (PlayerPrefs.GetInt("openedlevel")>12)
			{
				openedjet = 2;
				GameObject.Find("selectJet (3)").GetComponent<Image>().color = Color.white;
				GameObject.Find("selectJet (2)").GetComponent<Image>().color = Color.white;
				GameObject.Find("selectJet (1)").GetComponent<Image>().color = Color.white;
			}
			else if (PlayerPrefs.GetInt("openedlevel")>6)
			{
				openedjet = 1;
				GameObject.Find("selectJet (2)").GetComponent<Image>().color = Color.white;
				GameObject.Find("selectJet (1)").GetComponent<Image>().color = Color.white;
			}
			else
			{
				openedjet = 0;
				GameObject.Find("selectJet (1)").GetComponent<Image>().color = Color.white;
			}
			selectJet(0);
		}
		if(Application.loadedLevelName=="game")
		{
			foreach(GameObject mod in models)
			{
				if(!mod.activeSelf) Destroy(mod.gameObject);
				else {
					mod.transform.parent.transform.Find("AddCamera").GetComponent<Camera>().enabled = false;
					mod.transform.parent.transform.Find("AddCamera").GetComponent<Camera>().enabled = true;
				}
			}
		}
	}

	public void selectJet(int number)
	{
		foreach(GameObject mod in models)
		{
			mod.SetActive(false);
		}
		// number must be a valid index into models, parameters and both sprite arrays.
		models[number].SetActive(true);
		if(Application.loadedLevelName=="jetselect")
		{
			// A locked slot can still be viewed, but the start button is disabled and the hint
			// names the unlock level.
			if(openedjet<number)
			{
				startButton.enabled = false;
				if(number == 1) GameObject.Find("unlockText").GetComponent<Text>().text = "plane will unlock after level 6";
				else GameObject.Find("unlockText").GetComponent<Text>().text = "plane will unlock after level 12";
			}
			else {
				startButton.enabled = true;
				GameObject.Find("unlockText").GetComponent<Text>().text = "press start button";
			}
			// The viewed slot is saved even when it is locked.
			PlayerPrefs.SetInt("openedjet",number);
			foreach(GameObject par in parameters)
			{
				par.SetActive(false);
			}
			parameters[number].SetActive(true);
			GameObject.Find("selectJet (3)").GetComponent<Image>().sprite = spriteNonActive[2];
			GameObject.Find("selectJet (2)").GetComponent<Image>().sprite = spriteNonActive[1];
			GameObject.Find("selectJet (1)").GetComponent<Image>().sprite = spriteNonActive[0];
			// Slot object names are 1-based, so number 0 highlights selectJet (1).
			GameObject.Find("selectJet ("+(number+1)+")").GetComponent<Image>().sprite = spriteActive[number];
		}
	}
	public void gotoLevelSelect()
	{
		if(startButton.color == Color.white)
		{
		Application.LoadLevel("mainmenu");
		}
		PlayerPrefs.SetInt("selectedjet",PlayerPrefs.GetInt("openedjet"));
	}

	public void quitGame()
	{
		Application.Quit();
	}

	public void rateUs()
	{
		Application.Quit();
	}

	public void togglePreclose()
	{
		Application.Quit();
	}
}
