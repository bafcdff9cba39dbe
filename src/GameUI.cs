/*
 * Runs the in-game HUD, the end-of-level screens and the pause menu from one integer Mode: 0 while
 * flying, 1 once the level has ended, and 2 while paused or while the map or help is open. Start
 * caches the GameManager, player, weapon and camera references and applies the saved sound and
 * control preferences. OnGUI then re-applies the state of the current mode on every GUI call. UI
 * buttons change Mode and Time.timeScale through the public methods, and the pause paths pair
 * calls to ingameUItoggle, which flips visibility rather than setting it. Sound, control scheme,
 * tilt sensitivity and star ratings are kept in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

public class GameUI : MonoBehaviour
{
	public GUISkin skin;
	public Texture2D Logo;
	/// <summary>
	/// 0 is the flying HUD, 1 is level ended (win or game over) and 2 is paused; it is public, so
	/// the inspector or other components can set it too.
	/// </summary>
	public int Mode;
	private GameManager game;
	private PlayerController play;
	private WeaponController weapon;
	private FlightView View;
  
	private GUIStyle guiStyle = new GUIStyle(); //create a new variable
	public GameObject menuButtons;
	public GameObject menuGameOver;
	public GameObject menuWin;
	public GameObject menuHelp;
    /// <summary>
    /// Every object tagged ingameui at Start; ingameUItoggle flips the active state of each one.
    /// </summary>
    private GameObject[] ingameUI;
    public Text _time;
  
	public Text soundOnOff;
	public AudioMixer master;
  	public Sprite[] soundState;
  	public Sprite[] controlsIcon;
	public Text controlsToggle;
  	public GameObject stick;
	public GameObject calibrate;

  	public GameObject imageWeapon;
  	/// <summary>
  	/// When this is true in mode 1, the win panel and stars are shown; otherwise the game-over
  	/// panel is shown.
  	/// </summary>
  	public bool missioncomplete;
  	private int startTime;
  	private GameObject ads;
  	public Camera mapCamera;
  	private Image fsMap;
  
  	public Sprite star;

	
	private void Start()
	{
		// find references
        game = (GameManager)FindObjectOfType(typeof(GameManager));
        play = (PlayerController)FindObjectOfType(typeof(PlayerController));
        weapon = play.GetComponent<WeaponController>();
        View = GameObject.Find("FlightCamera").GetComponent<FlightView>();
		
      	// gui style
        startTime = (int)game.time;
      	guiStyle.fontSize = 36;  
        // A stored sound of 1 means on; any other value, including an unset key read as 0, means
        // off and sets the mixer volume to -79.
        if(PlayerPrefs.GetInt("sound")==1){
          soundOnOff.text = "Sound: on";
          soundOnOff.transform.parent.GetComponent<Image>().sprite = soundState[1];
          master.SetFloat("volume", 0f);
        }else{
          soundOnOff.text = "Sound: off";
          soundOnOff.transform.parent.GetComponent<Image>().sprite = soundState[0];
          master.SetFloat("volume", -79f);
        }
      	
      	// An acceleration value of 1 selects tilt control, which hides the on-screen stick and
      	// shows the calibrate button; anything else selects touch.
      	if(PlayerPrefs.GetInt("acceleration")==1){
			controlsToggle.text = "Tilt";
          	controlsToggle.transform.parent.GetComponent<Image>().sprite = controlsIcon[0];
          	stick.SetActive(false);
          	calibrate.SetActive(true);
        }else{
			controlsToggle.text = "Touch";
          	controlsToggle.transform.parent.GetComponent<Image>().sprite = controlsIcon[1];
			stick.SetActive(true);
			calibrate.SetActive(false);
        }
      
      	Input.compensateSensors=true;
      	play.resetAccel();
      
      	ads = GameObject.Find("ads");
      	// Scale 0 hides the ads object while keeping it active; modes 1 and 2 show it again by
      	// scaling it to 1.3.
      	ads.transform.localScale = new Vector3(0f,0f,1f);
      
      if (GameObject.Find("IAS")!=null){
            // The interstitial is shown only while gameFirstStart is false, and the flag is then
            // set, so later Starts skip it while that IAS object remains.
            if(!GameObject.Find("IAS").GetComponent<i6parser>().gameFirstStart){
                GameObject.Find("IAS").GetComponent<i6parser>().showInterstitial();
                GameObject.Find("IAS").GetComponent<i6parser>().gameFirstStart = true;
            }
      }
    
       fsMap = GameObject.Find("fsMap").GetComponent<Image>();
       ingameUI = GameObject.FindGameObjectsWithTag("ingameui");
       Debug.Log("ingame elements loaded : "+ingameUI.Length);
	}
	
	public void OnGUI()
	{
		// skin
		if(skin){GUI.skin = skin;}
		
		switch(Mode)
		{
		// gameUI in game
		case 0:
			
			// pause gameUI
			if(Input.GetKeyDown(KeyCode.Escape)){
				// Escape pauses the same way PauseGame does, including hiding the in-game UI.
				Mode = 2; 
				ingameUItoggle();
			}
				
			if(play){
				play.Active = true;
			
				// Whole remaining seconds: the cast truncates, so 4.9 becomes 4 and the timer
				// shows red.
				float seconds = (int)game.time;
          		
          		if(seconds < 5f) _time.color = Color.red;
				else if(seconds < 10f) _time.color = Color.yellow;
				else if(seconds < 20f) _time.color = Color.gray;
              
			  	// close ads opening menu
              	if(Time.timeScale!=0f) ads.transform.localScale = new Vector3(0f,0f,1f);

			// hide pause menu
			menuButtons.SetActive(false);
              
              	// For example, 75 gives minute 1 with 15 left and shows 1:15, 65 shows 1:05
              	// through the zero-padding branch, and 7 shows 0:07. Because of truncation, the
              	// switch to mode 1 only happens once game.time is at -1 or below.
              	if(seconds > 59f){
                  	int minute = (int)(seconds/60f);
                  	seconds-= 60*minute;
                  	if(seconds > 9f) _time.text = minute+":"+seconds;
                  	else _time.text = minute+":0"+seconds;
                  
              	}else if(seconds > 9f) _time.text = "0:"+seconds;
              	else if(seconds >= 0f) _time.text = "0:0"+seconds;
              	else{
		// when time is up, go to level completed state&showing ads
        	Mode = 1;
              	}
				// update weapon icon
		if (weapon.WeaponLists[weapon.CurrentWeapon].Icon)
		{
		// The icon is replaced only when the current weapon has one, so a weapon without an icon
		// leaves the previous sprite in place.
		imageWeapon.GetComponent<Image>().sprite = weapon.WeaponLists[weapon.CurrentWeapon].Icon;
		}
              
				// update weapon ammo
				GUI.skin.label.alignment = TextAnchor.LowerRight;
              	// An empty magazine during a reload shows progress as a percentage: a
              	// ReloadingProcess of 0.25 gives floor(0.75*100) = 75. Weapons with InfinityAmmo
              	// never update this text.
              	if (weapon.WeaponLists[weapon.CurrentWeapon].Ammo <= 0
              	&& weapon.WeaponLists[weapon.CurrentWeapon].ReloadingProcess > 0)
				{
				if (!weapon.WeaponLists[weapon.CurrentWeapon].InfinityAmmo)
				{
				// make % of reloading	
				imageWeapon.transform.GetChild(0).GetComponent<Text>().text = "" + Mathf.Floor((1-weapon.WeaponLists[weapon.CurrentWeapon].ReloadingProcess)*100);
              	imageWeapon.transform.GetChild(0).GetComponent<Text>().fontSize = 125;
				}
				}
				else
				{
				if (!weapon.WeaponLists[weapon.CurrentWeapon].InfinityAmmo)
				{
				// on-screen left-down
				imageWeapon.transform.GetChild(0).GetComponent<Text>().text = "" + weapon.WeaponLists[weapon.CurrentWeapon].Ammo;
				// The ammo count uses font size 300, against 125 for the reload percentage.
				imageWeapon.transform.GetChild(0).GetComponent<Text>().fontSize = 300;
				}
				}
				
			}else{
				// With no player yet, the lookup repeats on every OnGUI call until a
				// PlayerController exists, and then the weapon is re-cached.
				play = (PlayerController)FindObjectOfType(typeof(PlayerController));
				if (play)
				{
				weapon = play.GetComponent<WeaponController>();
				}
			}
			break;
		// completed level gameUI
		case 1:
		
		// stop player input
			if(play) play.Active = false;
          	// OnGUI repeats these mode 1 steps on every call, so each step must be harmless to
          	// repeat.
          	ads.transform.localScale = new Vector3(1.3f,1.3f,1f);
          	if(missioncomplete && play.gameObject != null) {
              	menuWin.SetActive(true);
              	Time.timeScale = 0f;
          		// award stars by remaining time
              	if(game.time > 20f) {
                  menuWin.transform.Find("star1").GetComponent<Image>().sprite = star;
                  menuWin.transform.Find("star2").GetComponent<Image>().sprite = star;
                  menuWin.transform.Find("star3").GetComponent<Image>().sprite = star;
                  PlayerPrefs.SetInt(GameObject.Find("levels").transform.GetChild(0).name,3);
              } else if(game.time > 10f) {
                  menuWin.transform.Find("star1").GetComponent<Image>().sprite = star;
                  menuWin.transform.Find("star2").GetComponent<Image>().sprite = star;
                  PlayerPrefs.SetInt(GameObject.Find("levels").transform.GetChild(0).name,2);
              } else if(game.time > 5f) {
                  menuWin.transform.Find("star1").GetComponent<Image>().sprite = star;
                  PlayerPrefs.SetInt(GameObject.Find("levels").transform.GetChild(0).name,1);
              }
			
			}else if(!menuGameOver.activeSelf){
				// The menuGameOver active check makes this branch run only once. Time is frozen
				// only if less than one second remained, not on death.
				GameObject.Find("gameOverCamera").GetComponent<Camera>().enabled=true;
              	GameObject.Find("gameOverCamera").GetComponent<AudioListener>().enabled=true;
              	menuGameOver.SetActive(true);
              	if(game.time<1f){
                  menuGameOver.transform.Find("Header").GetComponent<Text>().text = "Ran out of time";
              		Time.timeScale = 0f;
                }
			
			}
          	// Checking the first element stops repeated calls from flipping the in-game UI back
          	// on; index 0 requires at least one tagged object.
          	if(ingameUI[0].activeSelf) ingameUItoggle();
		
		break;
		// pause gameUI
		case 2:
		// stop player flight with input lock
		if(play) play.Active = false;
			
			// Pause releases the mouse and freezes time. Unless the map or help is open, it also
			// shows the menu and ads, sets the mixer to -79 and refreshes the control label from
			// PlayerPrefs.
			MouseLock.MouseLocked = false;
          	Time.timeScale = 0f;
			if (!mapCamera.enabled && !menuHelp.activeSelf){
              ads.transform.localScale = new Vector3(1.3f,1.3f,1f);
              menuButtons.SetActive(true);
              master.SetFloat("volume", -79f);
              if(PlayerPrefs.GetInt("acceleration")==0){
					controlsToggle.text = "Touch";
	              	controlsToggle.transform.parent.GetComponent<Image>().sprite = controlsIcon[1];
              }else{
					controlsToggle.text = "Tilt";
                  	controlsToggle.transform.parent.GetComponent<Image>().sprite = controlsIcon[0];
                }
            }
		break;
		}
	}
  
  	/// <summary>
  	/// Hides the in-game UI; ResumeGame must follow to flip it back on.
  	/// </summary>
  	public void PauseGame(){
		Mode = 2; 
		ingameUItoggle();
  }
  
  	public void changeMapButton(Sprite img){
      fsMap.sprite = img;
    }
  
  	// open mini-map
    public void openMap()
	{
	// The map runs in mode 2, so time freezes, but the pause menu stays hidden because mapCamera
	// is enabled.
	mapCamera.enabled = true;
    GameObject.Find("CanvasMap").GetComponent<mapText>().refreshMap();
	Mode = 2;
	toggleUI();
	}
  
  	// close mini-map
    public void closeMap()
	{
	mapCamera.enabled = false;
    // Time is restored here because mode 0 never sets timeScale back to 1.
    Time.timeScale = 1f;
	Mode = 0;
	toggleUI();
	}

	// Click Help button	
    public void openHelp()
	{
		// Help also uses mode 2, and while the help panel is open the pause menu is not shown.
		menuHelp.SetActive(true);
		Mode = 2;
	}
  
  	// press on return button
    public void closeHelp()
	{
        menuHelp.SetActive(false);
        Time.timeScale = 1f;
		Mode = 0;
	}
  
  	// hide ui to display full stretch cockpit 3view and mini-map view
    public void toggleUI()
	{
	// Each call inverts both canvases, so openMap and closeMap must alternate to keep them in
	// step.
	GetComponent<Canvas>().enabled = !GetComponent<Canvas>().enabled;
	GameObject.Find("CanvasMap").GetComponent<Canvas>().enabled = !GameObject.Find("CanvasMap").GetComponent<Canvas>().enabled;
	}
	
  	// resume game from pause menu
	public void ResumeGame()
	{
		Mode = 0;
      	Time.timeScale = 1f;
      	// Volume returns to 0 only if sound is on; otherwise the mixer stays at -79 from the
      	// pause.
      	if(PlayerPrefs.GetInt("sound")==1)master.SetFloat("volume", 0f);
		ingameUItoggle();
	}
	
  	// restart game from pause menu
	public void RestartGame()
	{
    // Counts restarts in the ads5 key before the loading3 scene is loaded.
    PlayerPrefs.SetInt("ads5",PlayerPrefs.GetInt("ads5")+1);
	Application.LoadLevel("loading3");
	Mode = 0;
    Time.timeScale = 1f;
      Debug.Log("ads : "+PlayerPrefs.GetInt("ads5"));
	}
  	
  	// call FlightView for camera switch
	public void ChangeCamera()
	{
		View.SwitchCameras();
	}
	
  	// call weapon system for weapon switch
	public void SwitchWeapon()
	{
		weapon.SwitchWeapon();
	}
	
  	// load main menu level
	public void gotoMainManu()
	{
      // Time.timeScale is global, so the 0 left by pausing is reset before the scene changes.
      Time.timeScale = 1f;
      Mode = 0;
      Application.LoadLevel("Mainmenu");
	}
  
  	// tilt sensitivity
	public void SetSensitivity()
	{
		// The slider value is scaled by 10, so 0.5 gives a sensitivity of 5; getSensitivity
		// divides by 10 to restore the slider.
		play.AccelerationSensitivity = menuButtons.transform.Find("Acceleration").GetComponent<Slider>().value*10;
		PlayerPrefs.SetFloat("AccelerationSensitivity",play.AccelerationSensitivity);
	}

  	// sound on/off
  	public void SoundToggle(){
      // The label text holds the on/off state, so it must match the strings set in Start exactly.
      if (soundOnOff.text == "Sound: on"){
        soundOnOff.text = "Sound: off";
        soundOnOff.transform.parent.GetComponent<Image>().sprite = soundState[0];
        PlayerPrefs.SetInt("sound",0);
        master.SetFloat("volume", -79f);
      }else{
        soundOnOff.text = "Sound: on";
        soundOnOff.transform.parent.GetComponent<Image>().sprite = soundState[1];
        PlayerPrefs.SetInt("sound",1);
        master.SetFloat("volume", 0f);
      }
    }
  	
  	// move by finger or smartphone angle
  	public void ControlsToggle(){
      // Like SoundToggle, the label text decides the current scheme; Tilt switches to touch and
      // stores acceleration 0.
      if (controlsToggle.text == "Tilt"){
		controlsToggle.text = "Touch";
		PlayerPrefs.SetInt("acceleration",0);
		play.GetComponent<PlayerController>().Acceleration=false;
		stick.SetActive(true);
        calibrate.SetActive(false);
      }else{
		controlsToggle.text = "Tilt";
		PlayerPrefs.SetInt("acceleration",1);
		play.GetComponent<PlayerController>().Acceleration=true;
        stick.SetActive(false);
        calibrate.SetActive(true);
        }
    }
  
  	// close ingame ui to show full cockpit camera/minimap
	public void ingameUItoggle(){
      // This flips visibility rather than setting it, so two calls restore the original state, and
      // hide and show calls must be paired.
      foreach(GameObject ui in ingameUI){
        if(ui.activeSelf) ui.SetActive(false);
        else ui.SetActive(true);
      }
  }
}
