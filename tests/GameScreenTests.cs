/*
 * Checks the game screen's layout, level progression, the pause, map and help menus, and the HUD
 * buttons. Each test enters level 1 and drives the UI with Run commands. It then reads components,
 * preferences, the loaded scene and Time.timeScale. xUnit calls Dispose after each test, so a
 * resized screen goes back to 1920 by 1080 before the next one.
 */
using System;
using UnityEngine;
using Xunit;

public class GameScreenTests : Play, IDisposable
{
	public void Dispose()
	{
		Screen.width = 1920;
		Screen.height = 1080;
	}

	[Theory]
	[InlineData(1024, 768, 97, -96, -7)]
	[InlineData(1700, 1000, 39, -36, -7.25f)]
	[InlineData(1750, 1000, 0, 0, 0)]
	public void PanelsFollowTheAspectRatio(int width, int height, float left, float right, float model)
	{
		// The narrower the screen, the further the side panels move in. Aspect 1.33 moves them 97
		// and -96, 1.7 moves them 39 and -36, and 1.75 leaves them at 0.
		Screen.width = width;
		Screen.height = height;
		EnterLevel(1);
		Assert.Equal(left, GameObject.Find("leftPanel").transform.localPosition.x);
		Assert.Equal(right, GameObject.Find("rightPanel").transform.localPosition.x);
		Assert.Equal(model, GameObject.Find("controlModel").transform.localPosition.x);
	}

	[Fact]
	public void OnlyTheSelectedLevelIsKeptAndNextLevelGoesOn()
	{
		EnterLevel(1);
		// Only the entered level's object is kept; the other slots are null.
		Assert.True(Get<levelController>("Canvas").levels[1] == null);
		int shown = Get<i6parser>("IAS").interstitialsShown;
		GameUI ui = Get<GameUI>("Canvas");
		// Fakes a completed mission before the next-level tap; wait 0 lets a frame run first.
		ui.missioncomplete = true;
		ui.Mode = 1;
		Run("wait 0", "tap nextButton nextLevel");
		Assert.Equal("game", Application.loadedLevelName);
		Assert.True(Get<levelController>("Canvas").levels[0] == null);
		Assert.True(Get<levelController>("Canvas").levels[1].activeSelf);
		Assert.Equal(shown + 1, Get<i6parser>("IAS").interstitialsShown);
	}

	[Theory]
	[InlineData("tap pauseButton PauseGame")]
	[InlineData("key Escape")]
	public void PauseStopsTheGameAndResumeBringsTheScreenBack(string pause)
	{
		EnterLevel(1);
		GameUI ui = Get<GameUI>("Canvas");
		// Both ways into pause must give the same frozen state.
		Run(pause, "wait 0");
		Assert.Equal(0, Time.timeScale);
		Assert.True(ui.menuButtons.activeSelf);
		Assert.Null(GameObject.Find("pauseButton"));
		Assert.False(Get<PlayerController>("Hercules").Active);
		ui.master.GetFloat("volume", out float volume);
		// Pausing drops the master mixer's exposed volume parameter to -79, and resuming sets it
		// back to 0.
		Assert.Equal(-79, volume);

		Run("tap resumeButton ResumeGame");
		Assert.Equal(1, Time.timeScale);
		Assert.False(ui.menuButtons.activeSelf);
		Assert.NotNull(GameObject.Find("pauseButton"));
		Assert.True(Get<PlayerController>("Hercules").Active);
		ui.master.GetFloat("volume", out volume);
		Assert.Equal(0, volume);
	}

	[Fact]
	public void PauseMenuSetsSoundControlsAndSensitivityAndGoesToTheMainMenu()
	{
		EnterLevel(1);
		GameUI ui = Get<GameUI>("Canvas");
		PlayerController player = Get<PlayerController>("Hercules");
		Run("tap pauseButton PauseGame", "tap soundButton SoundToggle");
		Assert.Equal(0.5f, Get<UnityEngine.UI.Slider>("Acceleration").value);
		Assert.Equal("Sound: off", Text("soundText"));
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		// Two more sound taps turn the sound on and then off again, so the button ends on its off
		// sprite.
		Run("tap soundButton SoundToggle", "tap soundButton SoundToggle", "tap controlsButton ControlsToggle");
		Assert.Equal("sound off", Sprite("soundButton"));
		Assert.Equal("Tilt", Text("controlsText"));
		Assert.Equal(1, PlayerPrefs.GetInt("acceleration"));
		Assert.True(player.Acceleration);
		Assert.Null(GameObject.Find("stick"));
		Assert.NotNull(GameObject.Find("calibrate"));

		// A low slider value shows as min rather than as a number.
		Run("slide Acceleration 0.05", "wait 0");
		Assert.Equal("Sensitivity min", Text("sensitivity"));
		// The slider holds sensitivity divided by 10. 0.73 stores 7.3, and the label rounds it
		// down to 7. The starting 0.5 is the default sensitivity of 5.
		Run("slide Acceleration 0.73", "tap Acceleration SetSensitivity");
		Assert.Equal("Sensitivity 7", Text("sensitivity"));
		Assert.Equal(7.3f, player.AccelerationSensitivity, 4);
		Assert.Equal(7.3f, PlayerPrefs.GetFloat("AccelerationSensitivity"), 4);

		Run("tap resumeButton ResumeGame");
		ui.master.GetFloat("volume", out float volume);
		// Sound is still off after resuming, so the volume stays at -79.
		Assert.Equal(-79, volume);
		Run("tap pauseButton PauseGame", "tap mainMenuButton gotoMainManu");
		Assert.Equal("Mainmenu", Application.loadedLevelName);
		// Leaving for the main menu from pause must unfreeze time.
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void CameraAndWeaponButtonsSwitch()
	{
		EnterLevel(1);
		Assert.True(Get<Camera>("FlightCamera").enabled);
		Assert.False(Get<Camera>("AddCamera").enabled);
		Run("tap cameraButton ChangeCamera", "tap weaponButton SwitchWeapon", "wait 0");
		Assert.False(Get<Camera>("FlightCamera").enabled);
		Assert.True(Get<Camera>("AddCamera").enabled);
		// One switch selects weapon 1, the guns.
		Assert.Equal(1, Get<WeaponController>("Hercules").CurrentWeapon);
		Assert.Equal("gun icon", Sprite("imageWeapon"));
	}

	[Fact]
	public void MapAndHelpFreezeTheGameWithoutThePauseMenu()
	{
		EnterLevel(1);
		GameUI ui = Get<GameUI>("Canvas");
		Run("tap fsMap openMap", "wait 0");
		Assert.True(ui.mapCamera.enabled);
		Assert.False(ui.GetComponent<Canvas>().enabled);
		Assert.True(Get<Canvas>("CanvasMap").enabled);
		Assert.Equal(0, Time.timeScale);
		// The map freezes time without opening the pause menu.
		Assert.False(ui.menuButtons.activeSelf);
		Run("tap closeMapButton closeMap");
		Assert.False(ui.mapCamera.enabled);
		Assert.True(ui.GetComponent<Canvas>().enabled);
		Assert.False(Get<Canvas>("CanvasMap").enabled);
		Assert.Equal(1, Time.timeScale);

		Run("tap helpButton openHelp", "wait 0");
		Assert.True(ui.menuHelp.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.False(ui.menuButtons.activeSelf);
		Run("tap closeHelpButton closeHelp", "tap fsMap changeMapButton bigmap");
		Assert.False(ui.menuHelp.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("bigmap", Sprite("fsMap"));
	}

	[Fact]
	public void MapLabelsShowTargetsAirportsAndThePlayer()
	{
		EnterLevel(1);
		// A heading of 90 degrees for the player's map mark to follow.
		Get<FlightSystem>("Hercules").mainRot = Quaternion.Euler(0, 90, 0);
		Run("wait 0");
		// Finds a map label by its text among the objects tagged maptext and returns its colour. A
		// fully transparent colour means the label is hidden.
		Func<string, Color> label = name => Array.Find(GameObject.FindGameObjectsWithTag("maptext"), l => l.GetComponent<UnityEngine.UI.Text>().text == name).GetComponent<UnityEngine.UI.Text>().color;
		Assert.Equal(new Color(0, 0, 0, 0), label("bunker"));
		Run("tap fsMap openMap");
		Assert.Equal(new Color(0, 0, 0, 0), label("bunker"));
		Assert.Equal(Color.white, label("runway2"));
		Transform player = GameObject.Find("Hercules").transform, mark = GameObject.Find("playerLabel").transform;
		// The player's mark sits 500 above the plane and turns with its heading.
		Assert.Equal(player.position + Vector3.up * 500, mark.position);
		Assert.Equal(90, mark.eulerAngles.y, 2);

		// Passing the waypoint brings the bunker out; destroying it takes its label away.
		UnityEngine.Object.Destroy(GameObject.Find("waypoint"));
		Run("tap closeMapButton closeMap", "wait 0", "tap fsMap openMap");
		Assert.Equal(Color.white, label("bunker"));
		UnityEngine.Object.Destroy(GameObject.Find("bunker"));
		Run("tap closeMapButton closeMap", "tap fsMap openMap");
		// The destroyed bunker's label still exists but is transparent again.
		Assert.Equal(new Color(0, 0, 0, 0), label("bunker"));
	}
}
