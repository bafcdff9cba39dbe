/*
 * Checks the cockpit HUD while a level plays: the radar lock countdown and its colours, the
 * mission clock, the weapon panel, the end when time runs out, and the hints of the first level.
 * Each test enters a level through the shared base, drives it with host commands, and reads
 * components off scene objects found by name. MoveTo teleports the plane and lets a tenth of a
 * second pass, so the radar and HUD refresh before any assertion.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HudTests : Play
{
	/// <summary>
	/// Looked up on every access, so each test gets the plane of the scene it just loaded.
	/// </summary>
	static RadarSystem Radar => Get<RadarSystem>("Hercules");
	static Image Lock => Get<Image>("targetLock");

	// A test-only nudge: the plane put where the test needs it (0, 780: through the waypoint, the bunker 820 ahead).
	static void MoveTo(float x, float z)
	{
		GameObject.Find("Hercules").transform.position = new Vector3(x, 30, z);
		Run("wait 0.1");
	}

	/// <summary>
	/// Both rows leave the lock unheld: (0, -100) is about 1700 from a bunker 820 ahead of (0,
	/// 780), past the 1500 reach, and (600, 780) is off to the side.
	/// </summary>
	[Theory]
	[InlineData(600, 780)]
	[InlineData(0, -100)]
	public void TheLockCountsDownFromTwoInTheConeWithin1500AndResetsOutside(float x, float z)
	{
		EnterLevel(1);
		Run(CockpitTests.TakeOff);
		// Reaching the waypoint first brings the bunker into play.
		MoveTo(0, 780);
		MoveTo(x, z);
		Assert.Equal(2, Radar.lockTimer);
		Assert.Equal(Color.green, Lock.color);
		MoveTo(0, 780);
		Run("wait 1");
		// One second in the cone takes the timer from 2 to about 1; the range allows for frame
		// steps.
		Assert.InRange(Radar.lockTimer, 0.8f, 1.1f);
		Assert.Equal(Color.yellow, Lock.color);
		// Still unlocked at 1.8 seconds in the cone, locked by 2.1.
		Assert.DoesNotContain("LOCKED", Run("wait 0.8", "show"));
		Assert.Contains("lockText: LOCKED", Run("wait 0.3", "show"));
		Assert.Equal(0, Radar.lockTimer);
		Assert.Equal(Color.red, Lock.color);
		// Firing at the lock destroys the bunker and spends one of the four missiles.
		Run("tap FireButton fire");
		Assert.Null(GameObject.Find("bunker"));
		Assert.Equal(3, Get<WeaponLauncher>("missiles").Ammo);
	}

	[Fact]
	public void TheLockHoldsOnOneEnemyWhileAnotherIsOutOfReach()
	{
		PlayerPrefs.SetInt("openedlevel", 2);
		EnterLevel(2);
		Run(CockpitTests.TakeOff);
		// The fighter far off, the turret 600 ahead.
		GameObject.Find("fighter").transform.position = new Vector3(-5000, 150, 0);
		MoveTo(200, 800);
		Assert.Contains("lockText: LOCKED", Run("wait 2.2", "show"));
		Assert.Equal(Color.red, Lock.color);
		Assert.DoesNotContain("Exception", log.ToString());
	}

	/// <summary>
	/// The clock shows whole seconds as m:ss, and the half seconds keep the 0.1 wait from crossing
	/// a boundary, so 75.5 still reads 1:15; the colour goes white at 20.5, gray at 19.5, yellow at
	/// 9.5 and red at 4.5.
	/// </summary>
	[Theory]
	[InlineData(75.5f, "1:15", 0)]
	[InlineData(65.5f, "1:05", 0)]
	[InlineData(20.5f, "0:20", 0)]
	[InlineData(19.5f, "0:19", 1)]
	[InlineData(9.5f, "0:09", 2)]
	[InlineData(4.5f, "0:04", 3)]
	public void TheClockShowsMinutesAndSecondsColouredInTheLastTwenty(float left, string clock, int colour)
	{
		EnterLevel(1);
		Get<GameManager>("GameManager").time = left;
		Run("wait 0.1");
		Assert.Equal(clock, Text("timer"));
		Assert.Equal(new[] { Color.white, Color.gray, Color.yellow, Color.red }[colour], Get<Text>("timer").color);
	}

	[Fact]
	public void TheWeaponPanelShowsTheIconTheAmmoAndTheReload()
	{
		EnterLevel(1);
		Assert.Equal("missile icon", Sprite("imageWeapon"));
		Assert.Equal("4", Text("ammo"));
		Run("tap weaponButton SwitchWeapon");
		Assert.Equal("gun icon", Sprite("imageWeapon"));
		Assert.Equal("50", Text("ammo"));
		WeaponLauncher guns = Get<WeaponLauncher>("guns");
		guns.Ammo = 0;
		guns.ReloadingProcess = 0.25f;
		Run("wait 0");
		Assert.Equal("75", Text("ammo"));
		Run("wait 1");
		Assert.Equal("50", Text("ammo"));
	}

	[Fact]
	public void RunningOutOfTimeEndsTheGame()
	{
		EnterLevel(1);
		Get<GameManager>("GameManager").time = 0.5f;
		Assert.Contains("timer: 0:00", Run("wait 1", "show"));
		string screen = Run("wait 1", "show");
		Assert.Contains("Header: Ran out of time", screen);
		Assert.DoesNotContain("timer", screen);
		Assert.Equal(0, Time.timeScale);
	}

	[Theory]
	[InlineData("tap buttons selectButtons", "touch 1660 200", "Pull back on control stick to control jet")]
	[InlineData("tap tilt selectAccelerometer", "tilt 0 0.1 -1", "Tilt back device to take off")]
	public void TheHintsLeadThroughTheFirstLevel(string controls, string pull, string hint)
	{
		EnterLevel(1, controls);
		Text alert = Get<Text>("alert");
		Assert.Equal("Press engine start button", alert.text);
		Run("tap engineButton startengine");
		Assert.Equal("Drag throttle up to max to gain speed", alert.text);
		Run("slide throttle 1");
		Assert.Equal(hint, alert.text);
		// Both the stick touch and the tilt are centred after the pull, whichever scheme was
		// chosen.
		Run("wait 3", pull, "tap stick Adjust", "wait 0.5", "touch 1660 240", "tilt 0 0 -1");
		Assert.Equal("Shift landing gear to raise or lower landing gear", alert.text);
		Run("tap landingButton landingToggle");
		MoveTo(0, 780);
		Run("wait 1");
		// Hidden until the lock.
		Assert.Equal(0, alert.transform.parent.localScale.x);
		Run("wait 1.2");
		Assert.Equal("Press FIRE button to launch weapons", alert.text);
		Assert.Equal(1, alert.transform.parent.localScale.x);
		Run("wait 5");
		Assert.Null(GameObject.Find("alert"));
	}

	[Fact]
	public void OtherLevelsSkipTheHints()
	{
		PlayerPrefs.SetInt("openedlevel", 2);
		EnterLevel(2);
		Assert.DoesNotContain("alert", Run("show"));
	}
}
