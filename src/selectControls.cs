/*
 * Button handlers that save the control mode (0 for buttons, 1 for accelerometer), reveal the
 * loading text, load the game scene and restore normal time scale.
 */
using UnityEngine;
using UnityEngine.UI;

public class selectControls : MonoBehaviour {
	private PlayerController play;
	GameObject stick,calibrate;
	// Use this for initialization
	void Start () {
		play = (PlayerController) FindObjectOfType(typeof(PlayerController));
	}
	
	public void selectButtons()
	{
		PlayerPrefs.SetInt("acceleration",0);
		gameObject.SetActive(false);
		GameObject.Find ("loading").GetComponent<Text> ().color = Color.white;
		Application.LoadLevel ("game");
		Destroy (gameObject);
		Time.timeScale = 1;
	}

	public void selectAccelerometer()
	{
		PlayerPrefs.SetInt("acceleration",1);
		gameObject.SetActive(false);
		GameObject.Find ("loading").GetComponent<Text> ().color = Color.white;
		Application.LoadLevel ("game");
		Destroy (gameObject);
		Time.timeScale = 1;
	}
}
