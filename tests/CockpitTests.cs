/*
 * Drives level 1's cockpit through Run commands (taps on named buttons, throttle slides, screen
 * touches, tilts and waits) and checks the plane, its dials and the "show" output. Touches are
 * screen points around the stick's centre at 1660, 240: a smaller y pulls back, a larger y pushes
 * forward, and a larger x goes right. CombatTests reuses TakeOff to get the plane airborne first.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CockpitTests : Play
{
	// Engine on, full throttle, the stick pulled half back for half a second, then centred: a 10 degree climb.
	internal static readonly string[] TakeOff = { "tap engineButton startengine", "slide throttle 1", "wait 3", "touch 1660 200", "tap stick Adjust", "wait 0.5", "touch 1660 240", "wait 1" };

	/// <summary>
	/// These are expression-bodied, so the lookup runs on every use and finds the objects of
	/// whichever level was entered last.
	/// </summary>
	static FlightSystem Plane => Get<FlightSystem>("Hercules");
	static cockpitControl Cockpit => Get<cockpitControl>("Canvas");

	[Fact]
	public void TheEngineStartsAndStopsOnlyOnTheGround()
	{
		EnterLevel(1);
		// With the engine off, the slide leaves the throttle at 0.
		Run("slide throttle 1");
		Assert.Equal(0, Get<Slider>("throttle").value);
		Assert.Contains("alert: Engine ON", Run("tap engineButton startengine", "show"));
		Assert.Contains("alert: Engine OFF", Run("tap engineButton startengine", "show"));
		Assert.False(Cockpit.engineStarted);
		Run(TakeOff);
		// In the air, the same button neither stops the engine nor shows the off alert.
		Assert.DoesNotContain("Engine OFF", Run("tap engineButton startengine", "show"));
		Assert.True(Cockpit.engineStarted);
	}

	[Fact]
	public void TheDialsShowSpeedAltitudeAttitudeAndTheThrottle()
	{
		EnterLevel(1);
		Run(TakeOff);
		// Half throttle, with the stick 80 right and 40 back.
		Run("slide throttle 0.5", "touch 1740 200", "wait 0.5");
		Transform plane = Plane.transform, horizon = GameObject.Find("jetAngleBlock").transform;
		Assert.Equal(Mathf.FloorToInt(Plane.MoveSpeed * 10) + " km/h", Text("speedValue"));
		Assert.Equal(Mathf.FloorToInt(plane.position.y - 0.5f) + " m", Text("altValue"));
		// The horizon block moves 3 units per degree of pitch, so an angle of 350 puts it at -30.
		Assert.Equal((plane.eulerAngles.x - 360) * 3, horizon.localPosition.y, 3);
		Assert.Equal(Plane.roll * 20, horizon.eulerAngles.z, 3);
		Assert.Equal(0.5f, Get<AudioSource>("Hercules").volume);
		Assert.Equal(0.65f, Get<AudioSource>("Hercules").pitch, 3);
	}

	[Theory]
	[InlineData(60, -40, 10, 15)]
	[InlineData(0, -80, 0, 0)]
	public void TheStickModelLeansWithTheKnobWithinItsBounds(int x, int y, float pitch, float bank)
	{
		EnterLevel(1);
		// The knob is placed x to the right of the centre and y below it before the stick is
		// tapped. (60, -40) leans the model 10 degrees back and banks it 15, while (0, -80) leaves
		// it level.
		Run("touch " + (1660 + x) + " " + (240 + y), "tap stick Adjust", "wait 0.1");
		Vector3 lean = GameObject.Find("controlModel").transform.localRotation.eulerAngles;
		Assert.Equal(pitch, lean.x, 3);
		Assert.Equal(bank, lean.z, 3);
	}

	[Fact]
	public void TheGearMovesOnlyInTheAirAndABellyLandingKills()
	{
		EnterLevel(1);
		Run("tap landingButton landingToggle");
		Assert.False(Cockpit.landingState);
		Run(TakeOff);
		Assert.Contains("alert: Landing gear OFF", Run("tap landingButton landingToggle", "show"));
		Assert.Contains("alert: Landing gear ON", Run("tap landingButton landingToggle", "show"));
		// After an OFF and an ON the state is false again, as it was on the ground.
		Assert.False(Cockpit.landingState);
		// A third tap matches the OFF alert above. With the stick then pushed 80 forward for 2 s,
		// the plane comes down and is destroyed.
		Run("tap landingButton landingToggle", "touch 1660 320", "wait 2");
		Assert.Null(GameObject.Find("Hercules"));
		Assert.Contains("Header: Game over", Run("show"));
	}

	[Fact]
	public void FireShootsInTheAirAndWeaponZeroWaitsForTheLock()
	{
		EnterLevel(1);
		WeaponLauncher missiles = Get<WeaponLauncher>("missiles"), guns = Get<WeaponLauncher>("guns");
		// One switch selects the guns. On the ground the button only plays its click animation and
		// spends no round.
		Run("tap weaponButton SwitchWeapon", "tap FireButton fire");
		Assert.Equal("click", Get<Animator>("FireButton").lastTrigger);
		Assert.Equal(50, guns.Ammo);
		Run(TakeOff);
		Run("tap FireButton fire");
		Assert.Equal(49, guns.Ammo);
		// No lock yet.
		Run("tap weaponButton SwitchWeapon", "tap FireButton fire");
		Assert.Equal(4, missiles.Ammo);
	}

	[Fact]
	public void TheCameraButtonsSwitchAndPlaceTheCockpitView()
	{
		EnterLevel(1);
		Run("tap cameraButton ChangeCamera", "tap viewButton selectCamera 1");
		Assert.False(Get<Camera>("FlightCamera").enabled);
		Assert.True(Get<Camera>("AddCamera").enabled);
		Assert.Equal(GameObject.Find("wingView").transform.position, GameObject.Find("AddCamera").transform.position);
		Run("tap cameraButton ChangeCamera");
		Assert.True(Get<Camera>("FlightCamera").enabled);
	}

	[Fact]
	public void ThePlaneTakesOffClimbsTurnsAndLandsByTheStick()
	{
		EnterLevel(1);
		// Pulling the stick back before the engine starts must not pitch the plane.
		Run("touch 1660 160", "tap stick Adjust", "wait 0.5", "touch 1660 240");
		Assert.Equal(0, Plane.mainRot.eulerAngles.x);
		Run(TakeOff);
		float y = Plane.transform.position.y;
		Run("wait 1");
		Assert.InRange(Plane.transform.position.y, y + 5, y + 10);
		// The stick held 160 right for a second turns the heading 35 to 45 degrees and banks the
		// plane.
		Run("touch 1820 240", "wait 1");
		Assert.InRange(Plane.mainRot.eulerAngles.y, 35, 45);
		Assert.InRange(Plane.roll, 0.5f, 1);
		// The stick 160 left takes the bank out. The same forward push that destroyed the plane in
		// the gear test then lands it with full hit points, since the gear was never toggled here.
		Run("touch 1500 240", "wait 1", "touch 1660 320", "wait 2");
		Assert.True(Plane.landed);
		Assert.Equal(100, Get<DamageManager>("Hercules").HP);
	}

	[Fact]
	public void ThePlaneFliesByTiltFromTheCalibratedLevel()
	{
		EnterLevel(1, "tap tilt selectAccelerometer");
		// First-start sensitivity 5: a tilt of 0.1 steers half.
		Run("tap engineButton startengine", "slide throttle 1", "wait 3", "tilt 0.1 0.1 -1", "wait 1");
		Assert.False(Plane.landed);
		Assert.InRange(Plane.mainRot.eulerAngles.y, 15, 25);
		// Calibrating takes the current tilt as level, so the heading stops changing.
		Run("tap calibrate resetAccel");
		Vector3 heading = Plane.mainRot.eulerAngles;
		Run("wait 1");
		Assert.Equal(heading, Plane.mainRot.eulerAngles);
	}

	[Fact]
	public void ASlowPlaneSinksWithItsNoseUp()
	{
		EnterLevel(1);
		Run(TakeOff);
		Run("slide throttle 0", "wait 5");
		float y = Plane.transform.position.y;
		Run("wait 1");
		Assert.True(Plane.transform.position.y < y);
		// An Euler x between 300 and 359 is a nose-up pitch.
		Assert.InRange(Plane.mainRot.eulerAngles.x, 300, 359);
	}
}
