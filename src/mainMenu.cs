/*
 * Fills the main menu score and kill texts from saved values and keeps the sound and control
 * toggles in step with PlayerPrefs. The sprite on each toggle image doubles as its current state:
 * the toggle methods read it to decide which way to flip, then save the new value.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

public class mainMenu : MonoBehaviour {
	public Text worldWardestroyed, modernWardestroyed, worldWarscore, modernWarscore;
	public Image soundOnOff;
	public Sprite soundOn, soundOff;
	public Image controlsToggle;
	public Sprite accelOn, accelOff;
	public AudioMixer master;

	/// <summary>
	/// Loads the named scene and, when an analytics instance exists, logs the name as a screen.
	/// </summary>
	public void loadLevel(string level){
		Application.LoadLevel(level);
		if(GoogleAnalytics.Instance){
			GoogleAnalytics.Instance.LogScreen(level);
		}
	}

	public void selectLevel(string level)
	{
	}

	void Awake()
	{
		worldWardestroyed.text = "Destroyed: " + PlayerPrefs.GetInt("WorldWarkilled");
		modernWardestroyed.text = "Destroyed: " + PlayerPrefs.GetInt("ModernWarkilled");
		worldWarscore.text = "Score: " + PlayerPrefs.GetInt("WorldWarscore");
		modernWarscore.text = "Score: " + PlayerPrefs.GetInt("ModernWarscore");
		// Sound is on only when the saved value is exactly 1, so an unset key starts muted. The
		// mixer's exposed volume is set to 0 or -79.
		if(PlayerPrefs.GetInt("sound") == 1) {
		   soundOnOff.sprite = soundOn;
		   master.SetFloat("volume",0);
		}
		else {
		   soundOnOff.sprite = soundOff;
		   master.SetFloat("volume",-79);
		}
		// The accelerometer flag follows the same rule; selectControls also writes it.
		if(PlayerPrefs.GetInt("acceleration") == 1) {
		   controlsToggle.sprite = accelOn;
		}
		else {
		   controlsToggle.sprite = accelOff;
		}
		if(GoogleAnalytics.Instance){
			GoogleAnalytics.Instance.LogScreen("Main menu");
		}
	}

	// Use this for initialization
	void Start () {
	
	}

	public void SoundToggle()
	{
		if(soundOnOff.sprite == soundOn) {
			soundOnOff.sprite = soundOff;
			PlayerPrefs.SetInt("sound", 0);
			master.SetFloat("volume",-79);
		}
		else
		{
			soundOnOff.sprite = soundOn;
			PlayerPrefs.SetInt("sound", 1);
			master.SetFloat("volume",0);
		}
	}

	public void ControlsToggle()
	{
		if(controlsToggle.sprite == accelOn) {
			controlsToggle.sprite = accelOff;
			PlayerPrefs.SetInt("acceleration", 0);
		}
		else
		{
			controlsToggle.sprite = accelOn;
			PlayerPrefs.SetInt("acceleration", 1);
		}
	}
}
