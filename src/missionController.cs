/*
 * Runs a sequential mission. Only the current target is active, and the next one is activated when
 * the current one is destroyed. Once the last target is gone, the mission completes when the
 * player lands and slows down. On completion it unlocks the next level and switches GameUI into
 * its completion mode. Each frame it also shows a status message and an FPS readout that is
 * averaged over updateInterval.
 */
using UnityEngine;
using UnityEngine.UI;

public class missionController : MonoBehaviour {
	public GameObject[] targets;
	int index;
	Text message;
	FlightSystem player;
	bool completed=false;
	public GameObject winmenu;
	public float updateInterval = 0.5F;
	
	private float accum = 0; // FPS accumulated over the interval
	private int frames = 0; // Frames drawn over the interval
	private float timeleft; // Left time for current interval
	public bool showFPS = true;
	private float fps = 0;
	private string format;
	private Text fpsText;
	
	cockpitControl engineButton;
	
	// Use this for initialization
	void Start () {
		player=GameObject.FindGameObjectWithTag("Player").GetComponent<FlightSystem>();
		player.GetComponent<FlightSystem>().mainRot = transform.Find("spawnpoint").transform.rotation;
		player.transform.position=transform.Find("spawnpoint").transform.position;
		message=GameObject.Find("message").GetComponent<Text>();
		// The loop starts at 1, so only the first target stays active at the start.
		for (int i=1; i<targets.Length;i++){
			targets[i].SetActive(false);
		}
		index=0;
		fpsText=GameObject.Find("fps").GetComponent<Text>();
		engineButton=GameObject.Find("Canvas").GetComponent<cockpitControl>();
	}
	
	// Update is called once per frame
	void Update () {
		// Destroyed Unity objects compare equal to null, which is why a destroyed target advances
		// the index. It advances at most one step per frame. An empty targets array never becomes
		// completed.
		if (index<targets.Length && targets[index]==null){
			index++;
			if (index<targets.Length){
				targets[index].SetActive(true);
			}else {
				completed=true;
			}
		}
		if (player.landed){
			if (!completed){
				message.text = "Take off";
			} else {
				if (!engineButton.engineStarted){
					// When the engine is off, speed decays by 1% per frame. From 100 it takes
					// about 298 frames to drop below 5.
					player.MoveSpeed*=0.99f;
				}
				if (player.MoveSpeed<5){
					// This raises openedlevel only when the played level is the newest one
					// unlocked. For example, with opened 3 and selected 3 it becomes 4, but with
					// selected 2 nothing changes. The block repeats every frame while the speed
					// stays below 5.
					if (PlayerPrefs.GetInt("selectedlevel")>PlayerPrefs.GetInt("openedlevel")-1){
						PlayerPrefs.SetInt("openedlevel", PlayerPrefs.GetInt("selectedlevel")+1);
					}
					GameObject.Find("Canvas").GetComponent<GameUI>().missioncomplete=true;
					GameObject.Find("Canvas").GetComponent<GameUI>().Mode=1;
				}
			}
		} else if (!completed){
			if (index<targets.Length){
			if (targets[index].tag=="waypoint"){
				message.text = "Follow waypoints";
			}else{
				message.text = "Destroy "+ targets[index].name;
			}
			}
		}else{
			message.text = "Land on nearest base";
		}
		
		// Measure average FPS
		timeleft -= Time.deltaTime;
		// Each frame adds its instantaneous frame rate, scaled by timeScale. For example, 30
		// frames at a deltaTime of 1/60 add up to 1800, which divided by 30 gives "60.00 FPS".
		// Because timeleft starts at 0, the first frame already produces a reading.
		accum += Time.deltaTime > 0 ? Time.timeScale/Time.deltaTime : 0;
		++frames;
		
		if( timeleft <= 0.0 )
		{
			// display two fractional digits (f2 format)
			fps=accum/frames;
			format = string.Format("{0:F2} FPS",fps);
			timeleft = updateInterval;
			accum = 0.0F;
			frames = 0;
		}
		fpsText.text=format;
	}
}
