/*
 * Builds the level-select screen from PlayerPrefs. Awake unlocks buttons up to "openedlevel",
 * shows each unlocked level's saved star count, and writes first-run defaults. The load methods
 * record "selectedlevel" before they switch scenes, so the loaded scene can read which level to
 * play. After each scene switch, they reset the main and backscreen banners on IAS_Manager.
 */
using UnityEngine;
using UnityEngine.UI;

public class menus : MonoBehaviour {
	public GameObject[] levelButtons;
	public Sprite starImage;
	
	void Awake()
	{
		int unlockedLevel=PlayerPrefs.GetInt("openedlevel");
		// A missing key reads as 0, so a fresh install stores level 1 as unlocked, which keeps the
		// first level always playable.
		if (unlockedLevel==0){
			PlayerPrefs.SetInt("openedlevel", 1);
			unlockedLevel=1;
		}
		for (int i=0; i<levelButtons.Length;i++)
		{
			// Button i stands for level i+1. For example, with openedlevel 3, buttons 0 to 2 are
			// unlocked and button 3 onward are locked, with their stars and label hidden.
			if (unlockedLevel<i+1){
				levelButtons[i].GetComponent<Button>().enabled = false;
				levelButtons[i].transform.Find("star1").transform.gameObject.SetActive(false);
				levelButtons[i].transform.Find("star2").transform.gameObject.SetActive(false);
				levelButtons[i].transform.Find("star3").transform.gameObject.SetActive(false);
				levelButtons[i].transform.Find("Text").transform.gameObject.SetActive(false);
			}else{
				levelButtons[i].transform.Find("lock").transform.gameObject.SetActive(false);
				// The star count is read under the button's GameObject name, so the name must
				// match the key that the mission-end code writes, such as "level (3)". Any value
				// other than 1, 2 or 3 leaves the default sprites.
				switch (PlayerPrefs.GetInt(levelButtons[i].name)){
					case 1: 
						levelButtons[i].transform.Find("star1").GetComponent<Image>().sprite=starImage;
						break;
					case 2:
						levelButtons[i].transform.Find("star1").GetComponent<Image>().sprite=starImage;
						levelButtons[i].transform.Find("star2").GetComponent<Image>().sprite=starImage;
						break;
					case 3:
						levelButtons[i].transform.Find("star1").GetComponent<Image>().sprite=starImage;
						levelButtons[i].transform.Find("star2").GetComponent<Image>().sprite=starImage;
						levelButtons[i].transform.Find("star3").GetComponent<Image>().sprite=starImage;
					break;
				}
			}
		}
		if (PlayerPrefs.GetInt("firststart")==0){
			PlayerPrefs.SetInt("firststart",1);
			PlayerPrefs.SetInt("sound", 1);
			PlayerPrefs.SetFloat("AccelerationSensitivity", 5);
		}
		
		GameObject.Find("IAS").GetComponent<i6parser>().gameFirstStart=false;
	}
	
	 public void loadLevel(int number){
		PlayerPrefs.SetInt("selectedlevel", number);
		Application.LoadLevel("loading2");
		IAS_Manager.Instance.ResetMainBanners();
		IAS_Manager.Instance.ResetBackscreenBanners();
	 }
	 public void nextLevel(){
		// This reloads the current scene rather than a named one, and relies on that scene reading
		// the incremented "selectedlevel".
		PlayerPrefs.SetInt("selectedlevel", PlayerPrefs.GetInt("selectedlevel")+1);
		Application.LoadLevel(Application.loadedLevel);
		IAS_Manager.Instance.ResetMainBanners();
		IAS_Manager.Instance.ResetBackscreenBanners();
	}
	
	public void loadJetSelect()
	{
		Application.LoadLevel("jetselect");
		IAS_Manager.Instance.ResetMainBanners();
		IAS_Manager.Instance.ResetBackscreenBanners();
    }
}
