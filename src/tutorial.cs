/*
 * Shows first-flight hints on level 1 through a state machine in Update. Each state waits for one
 * player action, namely starting the engine, maxing the throttle, handling the gear and achieving
 * a lock. On each action it changes the hint text, moves the arrow pointer and advances. Start
 * creates the hint window and pointer as children, and later states rely on both existing. State 5
 * matches no case, so reaching it ends all work.
 */
using UnityEngine;
using UnityEngine.UI;

public class tutorial : MonoBehaviour {
	public GameObject window;
	GameObject alert;
	public GameObject arrow;
	private GameObject pointer;
	private GameObject player;

	private int state;
	// Use this for initialization
	void Start () {
		alert=Instantiate(window, transform.position, Quaternion.identity) as GameObject;
		alert.transform.SetParent(transform);
		alert.transform.localScale=Vector2.one;
		// This lines the hint window up vertically with the "timer" object while keeping its
		// spawned x position.
		alert.transform.position=new Vector2(alert.transform.position.x, GameObject.Find("timer").transform.position.y);
		
		pointer=Instantiate(arrow, transform.position, Quaternion.identity) as GameObject;
		pointer.transform.SetParent(transform);
		pointer.transform.localPosition=new Vector2(105,-432);
		pointer.transform.localRotation=Quaternion.Euler(0,0,45);
		
		player=GameObject.FindGameObjectWithTag("Player");
		
		// Other levels jump past the last hint (state 5 matches no case) with both hint objects removed.
		if (PlayerPrefs.GetInt("selectedlevel")!=1){
			state=5;
			Destroy(alert);
			Destroy(pointer);
		}
	}
	
	// Update is called once per frame
	void Update () {
		switch (state){
			case 0: 
				// The cockpitControl is looked up on this same GameObject, so the tutorial must
				// sit beside it.
				if (GetComponent<cockpitControl>().engineStarted){
					alert.transform.Find("alert").GetComponent<Text>().text="Drag throttle up to max to gain speed";
					pointer.transform.localPosition=new Vector2(-500,-312);
					pointer.transform.localRotation=Quaternion.Euler(0,0,180);
					state++;
				}
				break;
			case 1: 
				// This advances only when the throttle slider is exactly at its maximum. The hint
				// then depends on the "acceleration" setting, where 0 means stick control and any
				// other value means device tilt.
				if (player.GetComponent<FlightSystem>().throttle.value==player.GetComponent<FlightSystem>().throttle.maxValue){
					if (PlayerPrefs.GetInt("acceleration")==0){
						alert.transform.Find("alert").GetComponent<Text>().text="Pull back on control stick to control jet";
					}else{
						alert.transform.Find("alert").GetComponent<Text>().text="Tilt back device to take off";
					}
					pointer.transform.localPosition=new Vector2(500,-167);
					state++;
				}
				break;
			case 2: 
				// While the player is airborne with gear not in the landing state, the gear hint
				// is reapplied every frame. The state advances only once landingState becomes
				// true.
				if (!player.GetComponent<FlightSystem>().landed && !GetComponent<cockpitControl>().landingState){
					alert.transform.Find("alert").GetComponent<Text>().text="Shift landing gear to raise or lower landing gear";
					pointer.transform.localPosition=new Vector2(330,-177);
				}
				if (GetComponent<cockpitControl>().landingState){
					state++;
				}
				break;
			case 3:
				// Instead of destroying the hint objects, this hides them by scaling the window to
				// zero and parking the pointer off-screen at 10000, 10000, so state 4 can reuse
				// them.
				alert.transform.localScale=Vector2.zero;
				pointer.transform.localPosition=new Vector2(10000,10000);
				state++;
				break;
			case 4:
				// The fire hint appears when the radar lock timer reads exactly 0. Both hint
				// objects are then destroyed after 5 seconds, and moving to state 5 stops any
				// further access to them.
				if (player.GetComponent<RadarSystem>().lockTimer==0){
					alert.transform.localScale=Vector2.one;
					alert.transform.Find("alert").GetComponent<Text>().text="Press FIRE button to launch weapons";
					pointer.transform.localPosition=new Vector2(-712,152);
					Destroy(alert, 5);
					Destroy(pointer,5);
					state++;
				}
				break;
		}
	}
}
