// The host's scenes: the objects, names, tags, components and wiring the scripts of src/ look up,
// with blank placeholder art named after its role.
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

/// <summary>
/// Each builder below creates its scene's objects directly in code when that level is registered
/// and loaded. They are composed from the small helpers at the end: Thing for plain objects, UI for
/// RectTransform objects, then Canvas, Label, Picture and Button on top of UI. Names and tags
/// matter more than looks, because the host's Tap and Show find objects by name and walk their
/// parents.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The scenes in build order.
	/// </summary>
	public static void Register ()
	{
		// The name "loading" must match what Program.Start passes to Application.LoadLevel, since
		// that is the first scene the host loads.
		Application.AddLevel ("loading", Loading);
		Application.AddLevel ("jetselect", JetSelect);
		Application.AddLevel ("Mainmenu", MainMenu);
		// The level name is "loading2" while its builder is ControlChoice, so a call that loads by
		// name must use "loading2".
		Application.AddLevel ("loading2", ControlChoice);
		Application.AddLevel ("loading3", Loading3);
		Application.AddLevel ("game", Game);
	}

	// The first scene: the ad object, kept from here on, and the loader.
	static void Loading ()
	{
		new GameObject ("IAS").AddComponent<i6parser> ();
		// Loading3 creates the same loadMenu object, so both loading scenes hand on to the next
		// level the same way.
		new GameObject ("loadMenu").AddComponent<loadMenu> ();
		// A Label at 0,0 under a root Canvas sits at the screen's centre, because Canvas places
		// itself there.
		Label ("loading", Canvas ("Canvas", null), "Loading...", 0, 0);
	}

	// Between a level and the next or a restart.
	static void Loading3 ()
	{
		new GameObject ("loadMenu").AddComponent<loadMenu> ();
		Label ("loading", Canvas ("Canvas", null), "Loading...", 0, 0);
	}

	static void JetSelect ()
	{
		// The three jet models are children of showcase at its origin, so all of them occupy the
		// same spot.
		GameObject showcase = new GameObject ("showcase");
		showcase.AddComponent<rotator> ();
		GameObject canvas = Canvas ("Canvas", null);
		jetselect select = canvas.AddComponent<jetselect> ();
		// Index i in these four arrays always refers to "jet (i+1)", so they must stay the same
		// length and order.
		select.models = new GameObject[3];
		select.parameters = new GameObject[3];
		select.spriteActive = new Sprite[3];
		select.spriteNonActive = new Sprite[3];
		for (int i = 0; i < 3; i++) {
			string jet = "jet (" + (i + 1) + ")";
			select.models[i] = Thing (jet, showcase, Vector3.zero);
			// For i = 1 the label reads "speed 60, 3 weapons". The parameter labels sit at x 500,
			// and the select buttons at x -300, 0 and 300.
			select.parameters[i] = Label ("parameters (" + (i + 1) + ")", canvas, "speed " + (50 + 10 * i) + ", " + (2 + i) + " weapons", 500, 0).gameObject;
			// The sprite names are what Show prints in brackets, so the active and inactive states
			// can be told apart in the output.
			select.spriteActive[i] = new Sprite { name = jet + " active" };
			select.spriteNonActive[i] = new Sprite { name = jet };
			// Locked planes are grey; jetselect whitens the unlocked ones.
			Button ("selectJet (" + (i + 1) + ")", canvas, jet, -300 + 300 * i, -300).color = Color.gray;
		}
		// These buttons are children of the canvas that carries jetselect. Tap checks the button's
		// own scripts first, then its ancestors', so a tap on any of them reaches jetselect's
		// public methods.
		Button ("startButton", canvas, "start", 700, -400);
		Label ("unlockText", canvas, "", 0, -450);
		Button ("quitButton", canvas, "quit", -800, 450);
		Button ("rateButton", canvas, "rate", 800, 450);
	}

	static void MainMenu ()
	{
		new GameObject ("GoogleAnalytics").AddComponent<GoogleAnalytics> ();
		GameObject canvas = Canvas ("Canvas", null);

		// The level buttons and the back button sit under levelSelect, so taps on them reach the
		// menus component on that same object.
		GameObject levels = UI ("levelSelect", canvas, 0, 0);
		menus select = levels.AddComponent<menus> ();
		select.starImage = new Sprite { name = "star" };
		// LevelButton(levels, 1) lands at x 0 and LevelButton(levels, 2) at x 300.
		select.levelButtons = new GameObject[] { LevelButton (levels, 1), LevelButton (levels, 2) };
		Button ("jetSelectButton", levels, "back", -800, -450);

		// Buttons under mainPanel reach mainMenu through Tap's walk up the parents. Both panels
		// are centred at 0,0 on the same canvas.
		GameObject panel = UI ("mainPanel", canvas, 0, 0);
		mainMenu menu = panel.AddComponent<mainMenu> ();
		menu.worldWardestroyed = Label ("worldWarDestroyed", panel, "", -600, 300);
		menu.worldWarscore = Label ("worldWarScore", panel, "", -600, 250);
		menu.modernWardestroyed = Label ("modernWarDestroyed", panel, "", 600, 300);
		menu.modernWarscore = Label ("modernWarScore", panel, "", 600, 250);
		menu.soundOnOff = Button ("soundButton", panel, "sound", 700, 450);
		menu.soundOn = new Sprite { name = "sound on" };
		menu.soundOff = new Sprite { name = "sound off" };
		menu.controlsToggle = Button ("controlsButton", panel, "controls", 800, 450);
		menu.accelOn = new Sprite { name = "tilt" };
		menu.accelOff = new Sprite { name = "stick" };
		menu.master = new AudioMixer { name = "master" };
		Button ("backButton", panel, "back", -800, 450);

		// The plane flying behind the menu, followed by the camera.
		Object.Instantiate (AIPlane (GameObject.CreatePrefab ("WW2AI")), new Vector3 (0, 300, 0), Quaternion.identity);
		// menuCamera is created after the plane is instantiated, so the plane is already in the
		// scene when the camera exists.
		GameObject camera = new GameObject ("menuCamera");
		camera.AddComponent<Camera> ();
		camera.AddComponent<menuCamera> ();
	}

	// loading2: stick or tilt before the level.
	static void ControlChoice ()
	{
		GameObject canvas = Canvas ("Canvas", null);
		GameObject choice = UI ("selectControls", canvas, 0, 0);
		// The two choice buttons are children of selectControls' object. The one named "buttons"
		// shows the "stick" sprite, so it must be tapped by that name.
		choice.AddComponent<selectControls> ();
		Button ("buttons", choice, "stick", -300, 0);
		Button ("tilt", choice, "tilt", 300, 0);
		// Shown once a choice is made.
		Label ("loading", canvas, "Loading...", 0, -300).color = new Color (1, 1, 1, 0);
	}

	static void Game ()
	{
		// GameManager is given time = 300 here, since no other line in this scene sets it.
		new GameObject ("GameManager").AddComponent<GameManager> ().time = 300;
		// A single explosion prefab is shared as the death effect of the player and of every
		// Target.
		GameObject explosion = Explosion ();

		GameObject flightCamera = new GameObject ("FlightCamera");
		flightCamera.AddComponent<Camera> ();
		flightCamera.AddComponent<AudioListener> ();
		flightCamera.AddComponent<FlightView> ();
		flightCamera.AddComponent<EnableCameraDepthInForward> ();
		// The game-over camera and its listener start disabled, which leaves FlightCamera as the
		// only enabled camera and listener at the start.
		GameObject gameOverCamera = Thing ("gameOverCamera", null, new Vector3 (0, 200, -800));
		gameOverCamera.AddComponent<Camera> ().enabled = false;
		gameOverCamera.AddComponent<AudioListener> ().enabled = false;
		// The map looks straight down; the keys move it.
		GameObject mapCamera = Thing ("mapCamera", null, new Vector3 (0, 3000, 1000));
		mapCamera.transform.rotation = Quaternion.Euler (90, 0, 0);
		mapCamera.AddComponent<Camera> ().enabled = false;
		mapCamera.AddComponent<BasicController> ();

		// The player's plane, on runway1: its three jets and cockpit views under root.
		GameObject player = Thing ("Hercules", null, new Vector3 (0, 2.5f, -500));
		// The "Player" tag is how AIController finds its target, and it is also the TargetTag of
		// the enemy launchers below.
		player.tag = "Player";
		GameObject root = Thing ("root", player, Vector3.zero);
		jetselect jets = player.AddComponent<jetselect> ();
		// On the player, jetselect is given only its models. Its parameters and sprite arrays are
		// left unset in this scene.
		jets.models = new GameObject[] { Thing ("jet (1)", root, Vector3.zero), Thing ("jet (2)", root, Vector3.zero), Thing ("jet (3)", root, Vector3.zero) };
		Camera cockpitCamera = Thing ("AddCamera", root, new Vector3 (0, 1, 2)).AddComponent<Camera> ();
		GameObject model = Thing ("Model", root, Vector3.zero);
		Transform[] views = { Thing ("cockpitView", root, new Vector3 (0, 1, 2)).transform, Thing ("wingView", root, new Vector3 (5, 1, 0)).transform };
		// The cockpit's moving parts and the marks they travel between.
		foreach (string part in new[] { "throttleModel", "throttleOff", "landingModel", "landingOff", "controlModel", "startEngineModel" })
			Thing (part, model, new Vector3 (0, 0, 1));
		// Each moving part has an off mark at z 1 and an on mark 0.5 above or below it: the
		// throttle goes up to throttleMax, and the gear goes down to landingOn.
		Thing ("throttleMax", model, new Vector3 (0, 0.5f, 1));
		Thing ("landingOn", model, new Vector3 (0, -0.5f, 1));
		FlightSystem flight = player.AddComponent<FlightSystem> ();
		player.AddComponent<Plane_Player> ();
		player.GetComponent<PlayerDead> ().DeadEffect = explosion;
		player.AddComponent<ModernIndicator> ().CockpitCamera = new Camera[] { cockpitCamera };
		// The player's DamageManager keeps its default HP of 100. Against the enemies' 10-damage
		// rounds, that is ten hits before death.
		player.AddComponent<DamageManager> ();
		player.AddComponent<WeaponController> ();
		// A missile does 100 damage, so one missile takes the bunker (HP 100) or a 50-HP target to
		// 0 or below. A gun round does 25, so the bunker needs four rounds and the fighter two.
		Launcher (player, "missiles", "missile icon", "Enemy", 4, 100);
		Launcher (player, "guns", "gun icon", "Enemy", 50, 25).FireRate = 0.1f;
		player.AddComponent<AudioSource> ().outputAudioMixerGroup = new AudioMixerGroup { name = "engine" };
		player.AddComponent<Collider> ();
		// The tilt controls' recalibration, shown on the plane.
		GameObject calibrate = Button ("calibrate", Canvas ("cockpitCanvas", player), "calibrate", 0, 0).gameObject;

		// The screen: cockpit controls, dials, radar, menus.
		GameObject canvas = Canvas ("Canvas", null);
		// All four scripts share the root canvas, so Tap finds any of their public methods from
		// any button under it. If two of them have a method with the same name and arity, only the
		// first script matched is invoked.
		GameUI ui = canvas.AddComponent<GameUI> ();
		cockpitControl cockpit = canvas.AddComponent<cockpitControl> ();
		tutorial hints = canvas.AddComponent<tutorial> ();
		levelController levelSelect = canvas.AddComponent<levelController> ();
		GameObject left = UI ("leftPanel", canvas, 0, 0);
		GameObject right = UI ("rightPanel", canvas, 0, 0);

		ui.skin = new GUISkin { name = "skin" };
		ui.Logo = new Texture2D { name = "logo" };
		ui.master = new AudioMixer { name = "master" };
		ui.soundState = new Sprite[] { new Sprite { name = "sound off" }, new Sprite { name = "sound on" } };
		ui.controlsIcon = new Sprite[] { new Sprite { name = "tilt" }, new Sprite { name = "stick" } };
		ui.star = new Sprite { name = "star" };
		ui.mapCamera = mapCamera.GetComponent<Camera> ();
		ui.calibrate = calibrate;
		// InGame returns its argument with the same type, so _time receives the Text itself.
		ui._time = InGame (Label ("timer", canvas, "", 0, 500));
		Label ("message", canvas, "", 0, 420);
		Label ("fps", canvas, "", -880, 500);
		Label ("targets", canvas, "", 800, 420);
		Label ("distance", canvas, "", 800, 380);
		ui.imageWeapon = InGame (Picture ("imageWeapon", canvas, "weapon", -800, 250)).gameObject;
		// The ammo label is a child of the weapon image, so its 0,-60 offset is relative to that
		// image's position.
		Label ("ammo", ui.imageWeapon, "", 0, -60);
		InGame (Button ("pauseButton", canvas, "pause", 880, 500));
		InGame (Button ("fsMap", canvas, "map", 800, 500));
		InGame (Button ("helpButton", canvas, "help", 720, 500));
		InGame (Button ("cameraButton", canvas, "camera", 640, 500));
		InGame (Button ("viewButton", canvas, "cockpit view", 560, 500));
		InGame (Button ("weaponButton", right, "switch weapon", 700, 150));
		InGame (Button ("FireButton", right, "fire", 700, 0)).gameObject.AddComponent<Animator> ();
		InGame (Button ("engineButton", left, "engine", -700, -450));
		InGame (Button ("landingButton", left, "landing gear", -550, -450));
		// A "slide throttle" command sets this slider. FlightSystem aims for Speed × value /
		// maxValue, so at half of maxValue the target is 25, which is above the take-off speed of
		// 20.
		Slider throttle = InGame (Picture ("throttle", left, "throttle", -700, -250)).gameObject.AddComponent<Slider> ();
		// Flight and cockpit hold the same Slider, so both always read one value.
		flight.throttle = cockpit.throttle = throttle;
		// The stick: its grandchild is the knob that follows the finger.
		ui.stick = Picture ("stick", right, "stick", 700, -300).gameObject;
		ui.stick.AddComponent<scrollFix> ();
		cockpit.Joystick = Picture ("Joystick", UI ("stickBase", ui.stick, 0, 0), "knob", 0, 0).transform;
		// The two views are children of root, so they move with the plane.
		cockpit.cameras = views;
		// Each indicator's value label sits 60 below its scale, inside the indicator's own object.
		GameObject speed = UI ("speedIndicator", canvas, -300, -420);
		Picture ("MaskSpd", speed, "speed scale", 0, 0);
		Label ("speedValue", speed, "", 0, -60);
		GameObject altitude = UI ("altIndicator", canvas, 300, -420);
		Picture ("MaskAlt", altitude, "altitude scale", 0, 0);
		Label ("altValue", altitude, "", 0, -60);
		Picture ("jetAngleBlock", canvas, "horizon", 0, -250);

		// Radar: the compass with a point for each enemy and waypoint, and the airport marker.
		GameObject compass = InGame (Picture ("radarCompass", canvas, "radar", -780, 380)).gameObject;
		RadarSystem radar = player.GetComponent<RadarSystem> ();
		radar.imageCompass = compass;
		// Nothing else in this scene sets lockTimer, so it stays at 2 here.
		radar.lockTimer = 2;
		radar.imageCompassPoints = new GameObject[] { Picture ("enemyPoint (1)", compass, "enemy point", 200, 200).gameObject, Picture ("enemyPoint (2)", compass, "enemy point", 200, 200).gameObject };
		radar.wpCompassPoints = new GameObject[] { Picture ("waypointPoint", compass, "waypoint point", 200, 200).gameObject };
		Picture ("point", compass, "airport point", 200, 200);
		// The LOCKED text starts disabled, so Show omits it even though the lock frame is listed.
		Label ("lockText", Picture ("targetLock", canvas, "lock frame", 0, 0).gameObject, "LOCKED", 0, 40).enabled = false;
		Picture ("arrowPointer", canvas, "arrow", 0, 300);
		Picture ("ads", canvas, "banner", 0, -500);

		// Pause menu.
		ui.menuButtons = UI ("menuButtons", canvas, 0, 0);
		// Pause menu buttons are built first and the menu is deactivated at the end. While it is
		// inactive, Show skips the menu and everything under it.
		Button ("resumeButton", ui.menuButtons, "resume", 0, 200);
		Button ("restartButton", ui.menuButtons, "restart", 0, 100);
		Button ("mainMenuButton", ui.menuButtons, "main menu", 0, 0);
		// soundOnOff is the Text inside the sound button, not the button's Image.
		ui.soundOnOff = Label ("soundText", Button ("soundButton", ui.menuButtons, "sound", -200, -100).gameObject, "", 0, 0);
		ui.controlsToggle = Label ("controlsText", Button ("controlsButton", ui.menuButtons, "controls", 200, -100).gameObject, "", 0, 0);
		GameObject acceleration = UI ("Acceleration", ui.menuButtons, 0, -200);
		acceleration.AddComponent<Slider> ();
		// The sensitivity label is a sibling of Acceleration, under menuButtons, rather than its
		// child.
		acceleration.AddComponent<getSensitivity> ().sensValue = Label ("sensitivity", ui.menuButtons, "", 0, -250);
		ui.menuButtons.SetActive (false);
		// Game over, win and help screens.
		ui.menuGameOver = UI ("menuGameOver", canvas, 0, 0);
		Label ("Header", ui.menuGameOver, "Game over", 0, 200);
		Button ("gameOverRestart", ui.menuGameOver, "restart", -150, 0);
		Button ("gameOverMainMenu", ui.menuGameOver, "main menu", 150, 0);
		ui.menuGameOver.SetActive (false);
		ui.menuWin = UI ("menuWin", canvas, 0, 0);
		Label ("winText", ui.menuWin, "Mission complete", 0, 200);
		// The stars land at x -100, 0 and 100 (for i = 1, 2, 3), all at y 100.
		for (int i = 1; i <= 3; i++)
			Picture ("star" + i, ui.menuWin, "star empty", -200 + 100 * i, 100);
		Button ("nextButton", ui.menuWin, "next", 150, -100);
		Button ("winMainMenu", ui.menuWin, "main menu", -150, -100);
		ui.menuWin.SetActive (false);
		ui.menuHelp = UI ("menuHelp", canvas, 0, 0);
		Label ("helpText", ui.menuHelp, "Start the engine, push the throttle up, pull back on the stick to take off. Follow the arrow, destroy the targets, land on a base.", 0, 100);
		Button ("closeHelpButton", ui.menuHelp, "close", 0, -100);
		ui.menuHelp.SetActive (false);

		// Pop-up and hint prefabs.
		GameObject window = GameObject.CreatePrefab ("window");
		// The pop-up is a prefab, so copies made from it carry the alert text as a child.
		window.AddComponent<Image> ().sprite = new Sprite { name = "window" };
		Label ("alert", window, "Press engine start button", 0, 0);
		// cockpit and hints share one window prefab.
		cockpit.window = hints.window = window;
		hints.arrow = GameObject.CreatePrefab ("arrow");
		hints.arrow.AddComponent<Image> ().sprite = new Sprite { name = "hint arrow" };

		// The map: a canvas of its own, switched on by openMap, with a label for every target
		// and airport and one for the player.
		GameObject map = Canvas ("CanvasMap", canvas);
		// Show stops at the nearest Canvas above an object. So everything in CanvasMap stays
		// hidden while this nested canvas is disabled, even though the outer Canvas is enabled.
		map.GetComponent<Canvas> ().enabled = false;
		GameObject label = GameObject.CreatePrefab ("mapLabel");
		// Both the label prefab and the player's label carry the "maptext" tag, and only the
		// player's has isPlayer set.
		label.tag = "maptext";
		label.AddComponent<Text> ();
		label.AddComponent<mapTextTitle> ();
		map.AddComponent<mapText> ().textPrefab = label;
		Text playerLabel = Label ("playerLabel", map, "You", 0, 0);
		playerLabel.gameObject.tag = "maptext";
		playerLabel.gameObject.AddComponent<mapTextTitle> ().isPlayer = true;
		Button ("closeMapButton", map, "close", 880, 500);

		// The ground: two runways and the sea.
		GameObject runway1 = Thing ("runway1", null, new Vector3 (0, 0, 0));
		GameObject runway2 = Thing ("runway2", null, new Vector3 (0, 0, 2700));
		// The runways' length lies along z, at 1200 and 1800 units. runway2 is centred 2700
		// further along.
		runway1.transform.localScale = new Vector3 (100, 1, 1200);
		runway2.transform.localScale = new Vector3 (100, 1, 1800);
		// Both runways are tagged "AirPort" and get colliders, so FlightSystem's downward ray can
		// rest a plane on them.
		runway1.tag = runway2.tag = "AirPort";
		runway1.AddComponent<Collider> ();
		runway2.AddComponent<Collider> ();
		Thing ("water", null, new Vector3 (0, -270, 0)).AddComponent<WaterCreator> ().step = 100;
		Thing ("BattleCenter", null, new Vector3 (0, 0, 1300)).AddComponent<BattleCenter> ();
		new GameObject ("audioCheck").AddComponent<findAudio> ();
		GameObject heal = Thing ("healPickup", null, new Vector3 (0, 100, 1200));
		heal.transform.localScale = new Vector3 (100, 400, 20);
		// As a trigger, the heal pickup's collider registers contact without blocking the plane.
		heal.AddComponent<Collider> ().isTrigger = true;
		heal.AddComponent<HealActive> ();

		// The levels: levelController keeps the selected one.
		GameObject levels = new GameObject ("levels");
		// Index 0 of levels is "level (1)" and index 1 is "level (2)". The two blocks below fill
		// them in that order.
		levelSelect.levels = new GameObject[] { Thing ("level (1)", levels, Vector3.zero), Thing ("level (2)", levels, Vector3.zero) };
		// Level 1: fly through a waypoint, destroy a ground target, land.
		GameObject level1 = levelSelect.levels[0];
		missionController mission = level1.AddComponent<missionController> ();
		mission.winmenu = ui.menuWin;
		Thing ("spawnpoint", level1, new Vector3 (0, 2.5f, -400));
		GameObject waypoint = Thing ("waypoint", level1, new Vector3 (0, 100, 800));
		waypoint.tag = "waypoint";
		waypoint.AddComponent<wayPoint> ();
		GameObject bunker = Target (Thing ("bunker", level1, new Vector3 (0, 1, 1600)), 100, explosion);
		// The waypoint comes before the bunker in level 1's targets array.
		mission.targets = new GameObject[] { waypoint, bunker };
		// Level 2: an enemy fighter and a turret, in any order, then land.
		GameObject level2 = levelSelect.levels[1];
		missionList list = level2.AddComponent<missionList> ();
		list.winmenu = ui.menuWin;
		list.starSprite = new Sprite { name = "star" };
		// The fighter takes 50 HP from Target and a starting MoveSpeed of 50 from AIPlane.
		GameObject fighter = Target (AIPlane (Thing ("fighter", level2, new Vector3 (0, 150, 2400))), 50, explosion);
		fighter.transform.rotation = Quaternion.Euler (0, 180, 0);
		fighter.AddComponent<WeaponController> ();
		// With ammo 1000, damage 10 and FireRate 1, the fighter's gun needs ten hits to take the
		// player's 100 HP.
		Launcher (fighter, "gun", "gun icon", "Player", 1000, 10).FireRate = 1;
		GameObject turret = Target (Thing ("turret", Thing ("turretGroup", level2, new Vector3 (200, 0, 1400)), Vector3.zero), 50, explosion);
		turret.AddComponent<AILook> ().TargetTag = new string[] { "Player" };
		Launcher (turret, "cannon", "cannon icon", "Player", 1000, 5).FireRate = 1;
		// groupController goes on turretGroup, the turret's parent, rather than on the turret.
		turret.transform.parent.gameObject.AddComponent<groupController> ();
		list.targets = new GameObject[] { fighter, turret };
	}

	// An AI plane: flight, AI, the outline shader and the alternative paint on its body.
	static GameObject AIPlane (GameObject plane)
	{
		// An AI plane has no throttle slider, so its power is 1 and it eases toward Speed 50.
		// Starting at 50, it stays at full speed from the first frame, above the take-off speed of
		// 20, so it never sinks.
		plane.AddComponent<FlightSystem> ().MoveSpeed = 50;
		plane.AddComponent<Plane_AI> ();
		swapShader outline = plane.AddComponent<swapShader> ();
		outline.swap = new Shader { name = "outline" };
		// The outline is red and 0.002 thick.
		outline._color = Color.red;
		outline._thickness = 0.002f;
		plane.AddComponent<swapTexture> ().swap = new Texture { name = "ww2 alternative" };
		// The body's material carries the "ww2" texture, while swapTexture holds "ww2 alternative"
		// as the paint to switch to.
		Thing ("body", plane, Vector3.zero).AddComponent<Renderer> ().material = new Material { mainTexture = new Texture { name = "ww2" } };
		// The trail keeps its own shader.
		Thing ("trail", plane, new Vector3 (0, 0, -5)).AddComponent<TrailRenderer> ().material = new Material { mainTexture = new Texture { name = "trail" } };
		return plane;
	}

	// An enemy that can be shot: tag, hit points, and an explosion where it dies.
	static GameObject Target (GameObject target, int hp, GameObject explosion)
	{
		target.tag = "Enemy";
		// DamageManager's death check runs once, on the hit that takes HP from above 0 to 0 or
		// below.
		target.AddComponent<DamageManager> ().HP = hp;
		target.AddComponent<EnemyDead> ().DeadEffect = explosion;
		return target;
	}

	static WeaponLauncher Launcher (GameObject armed, string name, string icon, string target, int ammo, int damage)
	{
		// Each launcher is a child of the armed object, named after its weapon. Each has exactly
		// one target tag.
		WeaponLauncher launcher = Thing (name, armed, Vector3.zero).AddComponent<WeaponLauncher> ();
		launcher.Icon = new Sprite { name = icon };
		launcher.TargetTag = new string[] { target };
		launcher.AmmoMax = ammo;
		launcher.Damage = damage;
		return launcher;
	}

	// A flash that fades, a push on what is near, and debris flying off.
	static GameObject Explosion ()
	{
		GameObject explosion = GameObject.CreatePrefab ("explosion");
		Explosion blast = explosion.AddComponent<Explosion> ();
		// Force 300 and Radius 20 set the blast's push. DeadTime's LifeTime of 3 bounds how long
		// each copy lasts.
		blast.Force = 300;
		blast.Radius = 20;
		blast.Sounds = new AudioClip[] { new AudioClip { name = "explosion sound" } };
		explosion.AddComponent<DeadTime> ().LifeTime = 3;
		explosion.AddComponent<FlashLight> ();
		explosion.GetComponent<Light> ().intensity = 4;
		for (int i = 1; i <= 2; i++) {
			// Both debris pieces start one unit above the explosion's origin. Each gets a random
			// push and spin, scaled by the vectors below.
			GameObject debris = Thing ("debris (" + i + ")", explosion, Vector3.up);
			debris.AddComponent<Rigidbody> ();
			debris.AddComponent<Collider> ();
			AddForce push = debris.AddComponent<AddForce> ();
			push.Force = new Vector3 (10, 20, 10);
			push.RandomForce = true;
			push.TurqueForce = new Vector3 (5, 5, 5);
			push.RandomTurque = true;
		}
		return explosion;
	}

	// A level button: locked or open, with its stars and number.
	static GameObject LevelButton (GameObject parent, int level)
	{
		// For level 1 the button sits at x 0, and for level 2 at x 300. Its stars sit at x -40, 0
		// and 40, at y -60 under it.
		GameObject button = Button ("level (" + level + ")", parent, "level", -300 + 300 * level, 0).gameObject;
		for (int i = 1; i <= 3; i++)
			Picture ("star" + i, button, "star empty", -80 + 40 * i, -60);
		Label ("Text", button, "" + level, 0, 0);
		// The lock is added last, so it sits over the number at the same position.
		Picture ("lock", button, "lock", 0, 0);
		return button;
	}

	static GameObject Thing (string name, GameObject parent, Vector3 position)
	{
		GameObject thing = new GameObject (name);
		// The parent is set before the position, so position is relative to the parent, or to the
		// world when there is none. The rotation is reset to match.
		if (parent)
			thing.transform.SetParent (parent.transform);
		thing.transform.localPosition = position;
		thing.transform.localRotation = Quaternion.identity;
		return thing;
	}

	static GameObject UI (string name, GameObject parent, float x, float y)
	{
		// The RectTransform is given at creation, so every UI object has one from the start.
		GameObject ui = new GameObject (name, typeof (RectTransform));
		if (parent)
			ui.transform.SetParent (parent.transform);
		ui.transform.localPosition = new Vector3 (x, y, 0);
		return ui;
	}

	// A screen canvas: its centre is the screen's, so its children's positions are pixels.
	static GameObject Canvas (string name, GameObject parent)
	{
		GameObject canvas = UI (name, parent, 0, 0);
		// Screen.width / 2 is integer division, so a 1921-wide screen gives x 960. Because the
		// world position is set after parenting, a nested canvas is also placed at the screen's
		// centre.
		canvas.transform.position = new Vector3 (Screen.width / 2, Screen.height / 2, 0);
		canvas.AddComponent<Canvas> ();
		return canvas;
	}

	static Text Label (string name, GameObject parent, string text, float x, float y)
	{
		// Label returns the Text rather than the object, so callers can change its colour or
		// enabled flag.
		Text label = UI (name, parent, x, y).AddComponent<Text> ();
		label.text = text;
		return label;
	}

	static Image Picture (string name, GameObject parent, string sprite, float x, float y)
	{
		Image image = UI (name, parent, x, y).AddComponent<Image> ();
		image.sprite = new Sprite { name = sprite };
		return image;
	}

	static Image Button (string name, GameObject parent, string sprite, float x, float y)
	{
		// A Button is a Picture with a Button component added. It returns the Image, so callers
		// can tint it, as the locked jets' gray is. Tap refuses a button whose Button or Image is
		// disabled.
		Image image = Picture (name, parent, sprite, x, y);
		image.gameObject.AddComponent<Button> ();
		return image;
	}

	// Part of the in-game screen that the pause menu and the end screens hide.
	static T InGame<T> (T part) where T : Component
	{
		// The "ingameui" tag is the only mark that InGame adds.
		part.gameObject.tag = "ingameui";
		return part;
	}
}
