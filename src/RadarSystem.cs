using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Places radar icons for enemies, waypoints and the nearest airstrip, aims arrowPointer and drives
/// the lock-on marker.
/// </summary>
public class RadarSystem : MonoBehaviour {
	//ENEMIES
	public GameObject imageCompass;
	/// <summary>
	/// Indexed in parallel with enemylist, so it needs at least as many entries. Lists are filled
	/// once in Start, so objects spawned later never appear.
	/// </summary>
	public GameObject[] imageCompassPoints; 
	/// <summary>
	/// Indexed in parallel with wplist.
	/// </summary>
	public GameObject[] wpCompassPoints;
	public GameObject[] enemylist;
	public GameObject[] wplist;
	//AIR POINTS
	Transform arrowPointer;
	GameObject[] landingStrip;
	GameObject[] waypoints;
	GameObject landingStripMarker;

	RectTransform targetLock;
	Camera FlightCamera;

	/// <summary>
	/// Seconds still needed inside the lock cone. It is reset to 2 once no enemy is in range and
	/// cone.
	/// </summary>
	public float lockTimer;
	bool hasTarget = false;

	// Use this for initialization
	void Start () {
		//LIST TAGS FOR RADAR ENEMY
		enemylist = GameObject.FindGameObjectsWithTag("Enemy");
		wplist = GameObject.FindGameObjectsWithTag("waypoint");
		landingStrip = GameObject.FindGameObjectsWithTag ("AirPort");
		//MARKER FOR AIRPORT
		landingStripMarker = GameObject.Find ("point");
		//IMG FOR ENEMY COMRADAR
		targetLock = GameObject.Find ("targetLock").GetComponent <RectTransform>();
		//CAMERA AIR TO LOCK COM ENEMY LOCK
		FlightCamera = GameObject.Find ("FlightCamera").GetComponent <Camera>();
		//DIRECTION POINT SEE AIRPORT
		arrowPointer = GameObject.Find ("arrowPointer").transform;
	}	
	// Update is called once per frame
	void Update () {
		//CALCULATE RADAR COMPASS
		imageCompass.transform.localRotation = Quaternion.Euler(0,0,transform.eulerAngles.y);
		//MARK FALSE WHITIOUT TARGET
		hasTarget = false;
		//ONE ENEMY IN RANGE AND CONE HOLDS THE LOCK, SO THE OTHERS DO NOT RESET IT
		bool locking = false;
		for (int i = 0; i < enemylist.Length; i++){
			if(enemylist[i] != null && enemylist[i].activeSelf){
				Vector3 local = enemylist[i].transform.position - transform.position;
				if(Mathf.Sqrt(local.x * local.x + local.z * local.z) < 1500 && Vector3.Angle(local,transform.forward) < 30) locking = true;
			}
		}
		//MARK ENEMY ICON
		for (int i = 0; i < enemylist.Length; i++){
			// Destroyed enemies stay as null entries. Their icon is parked at (200,200), beyond
			// the 150 radius that clamped icons reach.
			if(enemylist[i] != null){
				if(enemylist[i].activeSelf){
					//ENABLE TARGET ENEMY
					hasTarget = true;
					//CALCULATE DISTANCE X AND Z
					float dx = transform.position.x - enemylist [i].transform.position.x;
					float dz = transform.position.z - enemylist [i].transform.position.z;
					//DISTANCE BETWEEN X AND Z TO TARGET
					float distance = Mathf.Sqrt(dx * dx + dz * dz);
					// DIRECTION TO ENEMY
					float arrowAngle = Mathf.Atan2(-dz,-dx) * Mathf.Rad2Deg;
					//ROTATION POINT DIRECTIO
					arrowPointer.rotation = Quaternion.Euler(0,0,arrowAngle + transform.eulerAngles.y - 90);
					//IF THE ENEMY IS NEAR CALCULATE LOCK TARGET 
					if(distance < 1500){
						// Lock needs an enemy within 1500 units in XZ and 30 degrees of forward.
						Vector3 local = enemylist[i].transform.position - transform.position;
						float angle = Vector3.Angle(local,transform.forward);
						if (angle < 30){
							Debug.Log ("timer: "+lockTimer);
							//CALCULATE LOCK
							Vector3 screenpos = FlightCamera.WorldToScreenPoint (enemylist[i].transform.position) 
								- new Vector3 (Screen.width, Screen.height, 0) / 2 ;
							// WorldToScreenPoint measures from the bottom-left. Subtracting half
							// the screen makes the centre zero, so on 1920x1080 a point at
							// (960,540) becomes (0,0).
							targetLock.localPosition = Vector3.Lerp(targetLock.localPosition,screenpos,Time.deltaTime * 4);
							// Once below zero the timer is pinned at 0, which neither branch
							// touches, so the red state holds.
							if(lockTimer > 0){
								lockTimer -= Time.deltaTime;
								targetLock.GetComponent<Image>().color = Color.yellow;
								targetLock.transform.GetChild (0).GetComponent<Text>().enabled = false;
							}else if (lockTimer < 0){
								targetLock.transform.GetChild (0).GetComponent<Text>().enabled = true;
								targetLock.GetComponent<Image>().color = Color.red;
								lockTimer = 0;
							}
						}else if(!locking){
							//ADDING COLOR WARNING FOR ENEMY AIR SEE
							targetLock.localPosition = Vector3.Lerp(targetLock.localPosition,Vector3.zero,Time.deltaTime * 2);
							targetLock.transform.GetChild (0).GetComponent<Text>().enabled = false;
							targetLock.GetComponent<Image>().color = Color.green;
							lockTimer = 2;
						}
					}else if(!locking){
						//ADD COLOR WARNING FOR FAR ENEMY
						targetLock.localPosition = Vector3.zero;
						targetLock.GetComponent<Image>().color = Color.green;
						targetLock.transform.GetChild (0).GetComponent<Text>().enabled = false;
						lockTimer = 2;
					}
					if (distance<3000){
						// Scale 0.05 maps 1000 units to 50.
						imageCompassPoints[i].transform.localPosition = new Vector2(-dx, -dz) * 0.05f;
						imageCompassPoints[i].transform.localScale = Vector3.one;
					}else{
						//CALCULATE RATIO RADAR IMG
						imageCompassPoints[i].transform.localPosition = new Vector2(-dx, -dz) * 0.05f * (3000 / distance);
						// Beyond 3000 units icons stay at radius 150 and shrink, so an enemy 6000
						// away is drawn at half size.
						imageCompassPoints[i].transform.localScale = new Vector3 (3000/distance, 3000/distance, 1);
						//LOCK TARGET COLOR CLEAR IF ENEMY TO FAR
						if(!locking){
							targetLock.localPosition = Vector3.Lerp(targetLock.localPosition,Vector3.zero,Time.deltaTime * 2);
							targetLock.transform.GetChild (0).GetComponent<Text>().enabled = false;
							targetLock.GetComponent<Image>().color = Color.green;
							lockTimer = 2;
						}
					}
				}else{
					//HIDE ICON TARGET
					imageCompassPoints[i].transform.localPosition = new Vector2 (200, 200);
				}
			}else{
				//HIDE ICON TARGET
				imageCompassPoints[i].transform.localPosition = new Vector2 (200,200);
				if(!locking) targetLock.localPosition = Vector3.Lerp(targetLock.localPosition,Vector3.zero,Time.deltaTime * 2);
			}
		}
		//IF NO HAVE TARGET, HIDE ICON LOCK ENABLE AND COLOR GREEN
		if(!hasTarget){
			targetLock.transform.GetChild (0).GetComponent<Text>().enabled = false;
			targetLock.GetComponent<Image>().color = Color.green;
		}
		//CALCULATE WAYPOINT DISTANCE
		for (int i = 0; i < wplist.Length; i++) {
			if(wplist[i] != null){
				if(wplist[i].activeSelf){
					//CACULATE AXIS TO GET DISTANCE
					float dx = transform.position.x - wplist[i].transform.position.x;
					float dz = transform.position.z - wplist[i].transform.position.z;
					//RADAR WAYPOINT
					float distance = Mathf.Sqrt(dx * dx + dz * dz);
					if (distance<3000) {
						wpCompassPoints[i].transform.localPosition = new Vector2 (-dx, -dz) * 0.05f;
						wpCompassPoints[i].transform.localScale = Vector3.one;
					} else {
						wpCompassPoints[i].transform.localPosition = new Vector2 (-dx, -dz) * 0.05f * (3000 / distance);
						wpCompassPoints[i].transform.localScale = new Vector3 (3000 / distance, 3000 / distance, 1);
					}
					//CALCULATE MARKER WAYPOINT DIRECTION
					float arrowAngle = Mathf.Atan2 (-dz, -dx) * Mathf.Rad2Deg;
					// Overwrites the enemy arrow. The last active waypoint, or the airstrip below,
					// sets the final direction.
					arrowPointer.rotation = Quaternion.Euler (0, 0, arrowAngle + transform.eulerAngles.y - 90);
				}else{
					wpCompassPoints[i].transform.localPosition = new Vector2 (200,200);
				}
			}else{
				wpCompassPoints[i].transform.localPosition = new Vector2 (200,200);
			}
		}
		//WITIOUT ENEMY GET DIRECTION LAND AIRPORT
		if (enemylist.Length == 0 || enemylist[enemylist.Length-1] == null) {
			//CALAULTE AIRPORT DIRECTION
			int idx = 0;
			// Reached only when the enemy list is empty or its last entry is destroyed. Needs at
			// least one AirPort object, since landingStrip[idx] is read.
			float minorDist = Mathf.Infinity;
			for (int i = 0; i < landingStrip.Length; i++) {
				//GET DIRECTION AIRPORT SIMPLE CALCULATE DISTANCE
				if(Vector3.Distance(transform.position,landingStrip[i].transform.position) < minorDist){
					minorDist = Vector3.Distance(transform.position,landingStrip[i].transform.position);
					idx = i;
				}
			}
			//CALCULATE AXIS DIFFERENCE
			float dx = transform.position.x - landingStrip [idx].transform.position.x;
			float dz = transform.position.z - landingStrip [idx].transform.position.z;
			//CALCULATE DIRECTION AIRPORT & MARKER
			float arrowAngle = Mathf.Atan2 (-dz, -dx) * Mathf.Rad2Deg;
			arrowPointer.rotation = Quaternion.Euler (0, 0, arrowAngle + transform.eulerAngles.y - 90);
			//DISTANCE
			float distance = Mathf.Sqrt (dx * dx + dz * dz);
			// Uses XZ distance here, while the strip was chosen by full 3D distance.
			if (distance<3000) {
				landingStripMarker.transform.localPosition = new Vector2 (-dx, -dz) * 0.05f;
				landingStripMarker.transform.localScale = Vector3.one;
			} else {
				landingStripMarker.transform.localPosition = new Vector2 (-dx, -dz) * 0.05f * (3000 / distance);
				landingStripMarker.transform.localScale = new Vector3 (3000 / distance, 3000 / distance, 1);
			}
		}
	}
}
