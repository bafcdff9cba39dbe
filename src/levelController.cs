/*
 * On scene load, shifts the side panels and stick model for narrower screens. It then keeps only
 * the level object chosen by selectedlevel and destroys the rest. nextLevel advances that saved
 * level and reloads through loading3.
 */
using UnityEngine;

public class levelController : MonoBehaviour {
	public GameObject[] levels;
	float aspectRatio;
	void Awake(){
		aspectRatio = 1f*Screen.width / Screen.height;
		Time.timeScale=1f;
		// Screens under 1.7 (16:10 is 1.6) get the widest inset, 1.7 to 1.75 gets a smaller one,
		// and wider screens keep the default layout.
		if(aspectRatio<1.7f)
		{
			transform.Find("leftPanel").localPosition = new Vector2(97,0);
			transform.Find("rightPanel").localPosition = new Vector2(-96,0);
			if(GameObject.Find("controlModel"))
				GameObject.Find("controlModel").transform.localPosition = new Vector3(-7f,-5f,13.9f);
		}
		else if	(aspectRatio<1.75f)
		{
			transform.Find("leftPanel").localPosition = new Vector2(39,0);
			transform.Find("rightPanel").localPosition = new Vector2(-36,0);
			if(GameObject.Find("controlModel"))
				GameObject.Find("controlModel").transform.localPosition = new Vector3(-7.25f,-5f,13.9f);
		}

		// сначала всё управление/поля/обьекты/снаряды деактивировано...
		for(int i=0;i<levels.Length;i++)
		{
		    if(levels[i]!=null) levels[i].SetActive(false);
		}
		// ... потом активируется функциональная условность на текущий уровень
		levels[PlayerPrefs.GetInt("selectedlevel")-1].SetActive(true);
		for(int j=0;j<levels.Length;j++)// удаление неактивных уровней
		{
			if(levels[j]!=null && levels[j].activeSelf==false) Destroy(levels[j].gameObject);
		}
	}

	public void nextLevel()
	{
		PlayerPrefs.SetInt("selectedlevel",PlayerPrefs.GetInt("selectedlevel")+1);
		PlayerPrefs.SetInt("ads5",5);
		Application.LoadLevel("loading3");
		Time.timeScale = 1;
	}
}
