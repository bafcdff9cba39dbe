/*
 * Runs a destroy-all-targets mission. Every frame it recounts the targets that still exist and
 * finds the nearest one to show a "left / total" count and a distance. Once all targets are gone
 * and the player has stayed landed for about a second, it unlocks the next level and saves a star
 * rating. The rating is based on how far the GameManager time has dropped since Awake. It then
 * disables the combat and indicator components, freezes time and shows the win menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class missionList : MonoBehaviour {
	public GameObject[] targets;
	bool completed=false;
	FlightSystem player;
	Text message;
	public GameObject winmenu;
	
	float landedTime;
	
	
	
	public float updateInterval = 0.5F;
	
	private float accum = 0; // FPS accumulated over the interval
	private int frames = 0; // Frames drawn over the interval
	private float timeleft; // Left time for current interval
	public bool showFPS = true;
	private float fps = 0;
	
	private string format;

	private int totalTargets;
	private int leftTargets;

	private Transform closestTarget;
	private float closestDistance;

	private Transform airPort;
	private Text targetsInfo;
	private Text distanceInfo;
	
	private GameManager game;
	private float startTime;
	public Sprite starSprite;
	
	// Use this for initialization
	void Awake () {
		game=(GameManager)FindObjectOfType(typeof(GameManager));
		player = GameObject.Find("Hercules").GetComponent<FlightSystem>();
		
		message=GameObject.Find("message").GetComponent<Text>();
		totalTargets=targets.Length;
		airPort=GameObject.Find("runway2").transform;
		targetsInfo=GameObject.Find("targets").GetComponent<Text>();
		distanceInfo=GameObject.Find("distance").GetComponent<Text>();
		// startTime is the reference that the star thresholds below are measured against.
		startTime=game.time;
	}
	
	// Update is called once per frame
	
	
	void Update () {
		
		if (player.landed){
			message.text = "Take off";
		}
		
		
		// completed is reset to true each frame and cleared as soon as any target still exists, so
		// it means that every array entry is null.
		completed=true;
		
		leftTargets=0;
		closestDistance=1000000;
		
		foreach (GameObject obj in targets){
			if (obj!=null){
				
				// Distance is measured from one unit above the player's position. The 1000000
				// start value acts as a "none found" marker.
				float dist=Vector3.Distance(player.transform.position+Vector3.up, obj.transform.position);
				if (dist<closestDistance){
					closestDistance=dist;
					closestTarget=obj.transform;
				}
				
				completed=false;
				leftTargets++;
			}
		}
		if (completed){
			message.text="Enemy destroyed. Land on base!";
			if (player.landed){
				// Landed time is summed only while the player is landed after all targets are
				// cleared. It is not reset on takeoff, so separate touchdowns can add up to the
				// one-second requirement.
				if (landedTime<1)
				{
					landedTime+=Time.deltaTime;
				}else{
					
				
				if (player.gameObject!=null){
					
				closestDistance=0;
				Debug.Log("time landed: "+landedTime);
					
				// The win menu being active guards this block, so unlocking, saving and freezing
				// happen only once.
				if (!winmenu.activeSelf)
				{
					
					
					
					if (PlayerPrefs.GetInt("selectedlevel")>PlayerPrefs.GetInt("openedlevel")-1){
						PlayerPrefs.SetInt("openedlevel", PlayerPrefs.GetInt("selectedlevel")+1);
					}
					// The thresholds compare the remaining game time with startTime. For example,
					// with startTime 300, a time of 20 gives 1 star because it is below 30, a time
					// of 60 gives 2 stars because it is below 90, and a time of 150 gives 3 stars.
					if (game.time<startTime*0.1f)
					{
						winmenu.transform.Find("star1").GetComponent<Image>().sprite=starSprite;
						// The saved rating is only ever raised, so replaying a level never lowers
						// its best star count.
						if (PlayerPrefs.GetInt("level ("+PlayerPrefs.GetInt("selectedlevel")+")")<1) PlayerPrefs.SetInt("level ("+PlayerPrefs.GetInt("selectedlevel")+")", 1);
					}else if (game.time<startTime*0.3f){
						winmenu.transform.Find("star1").GetComponent<Image>().sprite=starSprite;
						winmenu.transform.Find("star2").GetComponent<Image>().sprite=starSprite;
						if (PlayerPrefs.GetInt("level ("+PlayerPrefs.GetInt("selectedlevel")+")")<2) PlayerPrefs.SetInt("level ("+PlayerPrefs.GetInt("selectedlevel")+")", 2);
					}else{
						winmenu.transform.Find("star1").GetComponent<Image>().sprite=starSprite;
						winmenu.transform.Find("star2").GetComponent<Image>().sprite=starSprite;
						winmenu.transform.Find("star3").GetComponent<Image>().sprite=starSprite;
						if (PlayerPrefs.GetInt("level ("+PlayerPrefs.GetInt("selectedlevel")+")")<3) PlayerPrefs.SetInt("level ("+PlayerPrefs.GetInt("selectedlevel")+")", 3);
					}
					
					
					
					
					if (player.GetComponent<Indicator>()) player.GetComponent<Indicator>().enabled=false;
					if (player.GetComponent<ModernIndicator>()) player.GetComponent<ModernIndicator>().enabled=false;
					if (player.GetComponent<WeaponController>()) player.GetComponent<WeaponController>().enabled=false;
					if (player.GetComponent<RadarSystem>()) player.GetComponent<RadarSystem>().enabled=false;
					// A timeScale of 0 freezes physics and any time-scaled motion, which leaves
					// the win menu over a paused scene.
					Time.timeScale=0;
					
					GameObject.Find("ads").transform.localScale=new Vector3(1.3f,1.3f,1f);
					winmenu.SetActive(true);
				}
				}}
			}
		}
		else{
			if (!player.landed) message.text="Destroy enemies!";
		}
		
		targetsInfo.text = string.Empty +leftTargets +" / " + totalTargets;
		// Once no targets remain, the distance stays at 1000000, so the text keeps its last value.
		// After the win, closestDistance is set to 0 and the text shows "0".
		if (closestDistance<100000){
			distanceInfo.text = string.Empty + (int)closestDistance;
		}
		
		// Measure average FPS
		timeleft -= Time.deltaTime;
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
	}
}
