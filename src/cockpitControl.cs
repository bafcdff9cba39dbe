/*
 * Drives the cockpit view of the player's aircraft: each frame it eases the throttle, gear and
 * stick models toward targets taken from the slider, the joystick and landingState. It also sets
 * engine sound from the throttle and fills the speed, altitude and attitude indicators from the
 * player's FlightSystem. Start must run first, since it finds every model, marker and indicator by
 * scene name and places AddCamera at cameras[0]. The public methods are button handlers: they read
 * the landed flag to decide what is allowed and show a short-lived popup made from window.
 */
using UnityEngine;
using UnityEngine.UI;

public class cockpitControl : MonoBehaviour
{
		public Slider throttle; //  объявляем слайдер для газа
		public Transform Joystick; //  джойстик управления
		private Transform throttleModel, throttleOff, throttleMax, controlModel;
		private Quaternion controlModelstartRotation;
		/// <summary>
		/// True while the gear is retracted: landingToggle shows "Landing gear OFF" when it becomes
		/// true, and Update then moves the gear model to landingOff.
		/// </summary>
		public bool landingState;
		private Transform landingModel, landingOff, landingOn;
		private GameObject player;
		/// <summary>
		/// Gates throttle input: while false, Update forces the slider back to zero every frame.
		/// </summary>
		public bool engineStarted;
		private Transform startEngineModel;
		private Animator FireButton;
		public Transform[] cameras;
		private Transform addCamera;
		private RectTransform maskSpd, maskAlt;
		private Text valueSpd, valueAlt;// text and positioning value for ind. device (speed and altitude)
		private RectTransform glassInd;
		public GameObject window;
		/// <summary>
		/// Set once the cameras have been moved under the aircraft model on the first engine start,
		/// so that step runs only once.
		/// </summary>
		private bool firstLaunch;
	
		// Use this for initialization
		void Start ()
		{
				player = GameObject.FindGameObjectWithTag("Player");
				
				//настройка модели слагера для управления системой автоматизации газа самолёта	
				throttleModel = GameObject.Find ("throttleModel").transform;
				throttleOff = GameObject.Find ("throttleOff").transform;
				throttleMax = GameObject.Find ("throttleMax").transform;

				//настройка модели слагера для управления шасси	
				landingModel = GameObject.Find ("landingModel").transform;
				landingOff = GameObject.Find ("landingOff").transform;
				landingOn = GameObject.Find ("landingOn").transform;

				//настройка модели джойстика для управления самолётом
				controlModel = GameObject.Find ("controlModel").transform;
				controlModelstartRotation = controlModel.localRotation;

				//настройка модели кнопки для управления двигателем самолёта
				startEngineModel = GameObject.Find ("startEngineModel").transform;

				//настройка модели кнопки для управления стрельбой
				FireButton = GameObject.Find ("FireButton").GetComponent<Animator> ();

				// AddCamera sits under the player's root and begins at the first camera point, so
				// cameras needs at least one element.
				addCamera = player.transform.Find ("root").transform.Find ("AddCamera").transform;
				addCamera.position = cameras [0].position;
				addCamera.rotation = cameras [0].rotation;

				// интеркритация и объявление индикаторов скорости и высоты во всплывающем окне
				maskSpd = GameObject.Find ("MaskSpd").GetComponent<RectTransform> ();
				valueSpd = maskSpd.transform.parent.transform.Find ("speedValue").GetComponent<Text> ();

				maskAlt = GameObject.Find ("MaskAlt").GetComponent<RectTransform> ();
				valueAlt = maskAlt.transform.parent.transform.Find ("altValue").GetComponent<Text> ();

				//интеракритация углового индикатора  и настройка его положения
				glassInd = GameObject.Find ("jetAngleBlock").GetComponent<RectTransform> ();
		}
	
		// Update is called once per frame
		void Update ()
		{

				if (player) {
						if (engineStarted) { 
								// The target lies on the line from throttleOff to throttleMax at
								// the slider fraction: value 50 of max 100 lands halfway. Lerp by
								// deltaTime*4 closes a share of the gap each frame (about 7% at 60
								// fps), so the model eases in rather than jumping.
								throttleModel.position = Vector3.Lerp (throttleModel.position, throttleOff.position + (throttleMax.position - throttleOff.position) * (throttle.value / throttle.maxValue), Time.deltaTime * 4);
								player.GetComponent<AudioSource> ().volume = throttle.value / throttle.maxValue;
								// Pitch runs from 0.3 at idle to 1.0 at full throttle, while
								// volume follows the fraction directly.
								player.GetComponent<AudioSource> ().pitch = 0.3f + 0.7f * throttle.value / throttle.maxValue;
				
								//изменение размера индикатора в зависимости от скорости
								maskSpd.sizeDelta = new Vector2 (100, player.GetComponent<FlightSystem> ().MoveSpeed * 9.8f);
								// The readout is MoveSpeed times ten, floored: MoveSpeed 25.37
								// reads 253 km/h, and the bar beside it is 248.6 units tall.
								valueSpd.text = Mathf.FloorToInt (player.GetComponent<FlightSystem> ().MoveSpeed * 10) + " km/h";
						} else {
								// The target is taken before the slider is zeroed, so the model
								// heads to throttleOff from the next frame on.
								throttleModel.position = Vector3.Lerp (throttleModel.position, throttleOff.position + (throttleMax.position - throttleOff.position) * (throttle.value / throttle.maxValue), Time.deltaTime * 4);
								throttle.value = 0;
						}


						//наклон модели ручки управления по положению джойстика, пока он в допустимых границах
						float horShift = Joystick.localPosition.x / 4;
						// Y is negated, so an upward joystick offset gives a negative X rotation
						// on the stick model.
						float vertShift = -Joystick.localPosition.y / 4;
						// Rotation is applied only for offsets inside 160 by 80 units (x/4 under
						// 40, y/4 under 20). Outside that range the model keeps its last pose.
						// Example: x = 100 gives a 25 degree Z tilt.
						if (Mathf.Abs (horShift) < 40 && Mathf.Abs (vertShift) < 20)
								controlModel.localRotation = Quaternion.Euler (vertShift, 0, horShift);



						//состояние кнопки и поведение шасси в зависимости от него 
						if (landingState) {
								landingModel.transform.position = Vector3.Lerp (landingModel.transform.position, landingOff.transform.position, Time.deltaTime * 4);
								landingModel.transform.rotation = Quaternion.Lerp (landingModel.transform.rotation, landingOff.transform.rotation, Time.deltaTime * 4);
								// Being on the ground with the gear retracted applies 200 damage
								// on every frame this holds, not just once.
								if (player.GetComponent<FlightSystem> ().landed) {
										DamagePackage damage;
										damage = new DamagePackage ();
										damage.Damage = 200; //damage caused by collision
										damage.Owner = gameObject; //attacker
										player.GetComponent<DamageManager> ().ApplyDamage (damage);
								}
						} else {
								landingModel.transform.position = Vector3.Lerp (landingModel.transform.position, landingOn.transform.position, Time.deltaTime * 4);
								landingModel.transform.rotation = Quaternion.Lerp (landingModel.transform.rotation, landingOn.transform.rotation, Time.deltaTime * 4);
						}

						//переменные поведения высотомера
						RaycastHit hit;
						Ray ray = new Ray (player.transform.position, -Vector3.up);
						float floorDistance = 0;
						// The altimeter updates only in flight and only when the downward ray hits
						// a collider; otherwise it keeps its last value.
						if (!player.GetComponent<FlightSystem> ().landed && Physics.Raycast (ray, out hit)) {
								//масштабирование индикатора в зависимости от высоты расстояния до земли
								maskAlt.sizeDelta = new Vector2 (100, hit.distance);
								valueAlt.text = Mathf.FloorToInt (hit.distance) + " m";
						}
						//распределения данных об угловом положениии для угловго индикатора
						float jetRotation = player.transform.localRotation.eulerAngles.x;
						// Euler X comes back in 0..360, so values over 180 are folded into a
						// signed pitch: 350 becomes -10 and moves the glass down 30 units.
						if (jetRotation > 180)
								jetRotation -= 360;
						glassInd.localPosition = new Vector3 (0, jetRotation * 3, 0);
						// Roll is scaled by 20 to give degrees of horizon tilt.
						glassInd.localRotation = Quaternion.Euler (0, 0, player.GetComponent<FlightSystem> ().roll * 20);
				}
		}
	
		/// <summary>
		/// Toggles the gear only while airborne; on the ground the call does nothing. Each toggle
		/// spawns the popup under this object at half scale, lines it up horizontally with
		/// radarCompass, and destroys it after half a second.
		/// </summary>
		public void landingToggle ()
		{
				if (!player.GetComponent<FlightSystem> ().landed) {
						landingState = !landingState;
						if (landingState) {
								//если шасси убрано, выскакивает всплывающее окно об этом
								GameObject pop = Instantiate (window, transform.position, Quaternion.identity) as GameObject;
								pop.transform.Find ("alert").GetComponent<Text> ().text = "Landing gear OFF";
								pop.transform.SetParent (transform); 
								pop.transform.localScale = Vector2.one * 0.5f;
								pop.transform.position = new Vector2 (GameObject.Find ("radarCompass").transform.position.x, pop.transform.position.y);
								Destroy (pop, 0.5f);
						} else {
								//в другом случае всплывающее окно о включенном шасси 
								GameObject pop = Instantiate (window, transform.position, Quaternion.identity) as GameObject;
								pop.transform.Find ("alert").GetComponent<Text> ().text = "Landing gear ON";
								pop.transform.SetParent (transform);
								pop.transform.localScale = Vector2.one * 0.5f;
								pop.transform.position = new Vector2 (GameObject.Find ("radarCompass").transform.position.x, pop.transform.position.y);
								Destroy (pop, 0.5f);
						}
				}
		}
	
		/// <summary>
		/// The button animation plays on every call, even on the ground when nothing is launched.
		/// </summary>
		public void fire ()
		{
				// обработка стрельбы в полёте
				if (!player.GetComponent<FlightSystem> ().landed) {
						// Weapon index 0 launches only when the radar lockTimer is exactly zero;
						// any other weapon launches at once.
						if (player.GetComponent<WeaponController> ().CurrentWeapon == 0) {
								if (player.GetComponent<RadarSystem> ().lockTimer == 0)
										player.GetComponent<WeaponController> ().LaunchWeapon ();
						} else
								player.GetComponent<WeaponController> ().LaunchWeapon ();
			
			
				}
				//how about pushing the button?
				FireButton.SetTrigger ("click");
		}
	
		/// <summary>
		/// Starts or stops the engine, but only while landed. The button model moves 0.05 units
		/// back on start and forward on stop, so the two branches must stay paired.
		/// </summary>
		public void startengine ()
		{
				//двигатель запускается и глушится только на земле
				if (player.GetComponent<FlightSystem> ().landed) {
						if (!engineStarted) { 
								engineStarted = true;
								startEngineModel.localPosition -= Vector3.forward * 0.05f;
										if (!firstLaunch) {
												// On the first start, the extra camera and every
												// camera point are moved under root/Model so they
												// follow the model from then on.
												addCamera.SetParent (player.transform.Find ("root").transform.Find ("Model").transform);
												foreach (Transform cam in cameras) {
														cam.SetParent (player.transform.Find ("root").transform.Find ("Model").transform);
												}

												firstLaunch = true;			
										}
				
								GameObject pop = Instantiate (window, transform.position, Quaternion.identity) as GameObject;
								pop.transform.Find ("alert").GetComponent<Text> ().text = "Engine ON";
								pop.transform.SetParent (transform);
								pop.transform.localScale = Vector2.one * 0.5f;
								pop.transform.position = new Vector2 (GameObject.Find ("radarCompass").transform.position.x, pop.transform.position.y);
								Destroy (pop, 1f);
						} else {
								//выключение двигателя
								engineStarted = false;
								startEngineModel.localPosition += Vector3.forward * 0.05f;
								GameObject pop = Instantiate (window, transform.position, Quaternion.identity) as GameObject;
								pop.transform.Find ("alert").GetComponent<Text> ().text = "Engine OFF";
								pop.transform.SetParent (transform);
								pop.transform.localScale =Vector2.one * 0.5f;
								pop.transform.position = new Vector2 (GameObject.Find ("radarCompass").transform.position.x, pop.transform.position.y);
								Destroy (pop, 1f);
						}
				}
		}
	
		/// <summary>
		/// Copies the position and rotation of cameras[id] onto AddCamera; id 0 matches the view
		/// set in Start.
		/// </summary>
		public void selectCamera (int id)
		{
				addCamera.position = cameras [id].position;
				addCamera.rotation = cameras [id].rotation;
		}
}
