/*
 * Checks the small scene scripts: the turning showcase and the camera behind the menu plane with
 * its paint, the alternative enemy paint, a group removed after its last member, and in the game
 * the water, waypoint, map keys, stick, audio check and cursor lock.
 */
using UnityEngine;
using Xunit;

public class SmallScriptTests : Play
{
	static Transform Find(string name)
	{
		return GameObject.Find(name).transform;
	}

	static Material Paint(string plane, string part)
	{
		return Find(plane).Find(part).GetComponent<Renderer>().material;
	}

	[Fact]
	public void TheShowcaseTurnsAndTheMenuCameraFollowsThePlainMenuPlane()
	{
		float turn = Find("showcase").eulerAngles.y;
		Run("wait 1");
		// The showcase turns ten degrees in the one second.
		Assert.InRange(Find("showcase").eulerAngles.y - turn, 9.9f, 10.1f);
		Run("tap startButton gotoLevelSelect", "wait 5");
		Transform plane = Find("WW2AI(Clone)"), camera = Find("menuCamera");
		Vector3 behind = plane.position - camera.position;
		// The camera sits 5 above and 10 behind the plane, looking at it within a degree.
		Assert.InRange(behind.y, -5.1f, -4.9f);
		Assert.InRange(new Vector3(behind.x, 0, behind.z).magnitude, 9.99f, 10.01f);
		Assert.True(Vector3.Angle(camera.forward, behind) < 1);
		Assert.Equal("ww2", Paint("WW2AI(Clone)", "body").mainTexture.name);
		Assert.Equal("outline", Paint("WW2AI(Clone)", "body").shader.name);
		Assert.Null(Paint("WW2AI(Clone)", "trail").shader);
	}

	[Fact]
	public void AnEnemyWearsTheAlternativePaintAndItsGroupGoesWithItsLastMember()
	{
		PlayerPrefs.SetInt("openedlevel", 2);
		PlayerPrefs.SetInt("additionalplanegame", 1);
		EnterLevel(2);
		Assert.Equal("ww2 alternative", Paint("fighter", "body").mainTexture.name);
		Hit("turret", 50);
		// The group is still there one 0.02 step after the hit and gone after the next.
		Run("wait 0.02");
		Assert.NotNull(GameObject.Find("turretGroup"));
		Run("wait 0.02");
		Assert.Null(GameObject.Find("turretGroup"));
	}

	[Fact]
	public void InTheGameTheWaypointWaterStickMapKeysAudioCheckAndCursorDoTheirPart()
	{
		EnterLevel(1);
		Transform player = Find("Hercules"), waypoint = Find("waypoint"), map = Find("mapCamera");
		Assert.Equal(DepthTextureMode.Depth, Get<Camera>("FlightCamera").depthTextureMode);
		player.position = new Vector3(300, 400, 200);
		Run("wait 0.02");
		// The water follows the plane in x and z at a fixed height of -270.
		Assert.Equal(new Vector3(300, -270, 200), Find("water").position);
		Assert.Equal(player.position.y, waypoint.position.y);
		Assert.True(Vector3.Angle(waypoint.forward, player.position - waypoint.position) < 0.1f);
		// 20 short of (0, 780) is near enough to remove the waypoint.
		player.position = new Vector3(0, 100, 760);
		Run("wait 0.02");
		Assert.Null(GameObject.Find("waypoint"));

		Vector3 before = map.position;
		Run("key W", "key A", "key E");
		Assert.Equal(before + new Vector3(1, -1, 1), map.position);

		Run("tap stick Adjust");
		// With Adjust on, the second touch moves the joystick to its point; after AdjustEnd, a
		// touch leaves it there.
		Input.SetTouches(new Vector2(100, 100), new Vector2(1700, 300));
		Run("wait 0.02");
		Assert.Equal(new Vector3(1700, 300, 0), Find("Joystick").position);
		Run("tap stick AdjustEnd", "touch 1600 200");
		Assert.Equal(new Vector3(1700, 300, 0), Find("Joystick").position);

		Assert.DoesNotContain("Found bug", log.ToString());
		// Clearing the plane's mixer group makes the audio check log its name.
		player.GetComponent<AudioSource>().outputAudioMixerGroup = null;
		Run("wait 0.02");
		Assert.Contains("Found bug in Hercules", log.ToString());

		MouseLock.MouseLocked = true;
		Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
		Run("tap pauseButton PauseGame");
		Assert.True(Cursor.visible);
		Assert.Equal(CursorLockMode.None, Cursor.lockState);
	}
}
