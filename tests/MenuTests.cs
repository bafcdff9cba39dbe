/*
 * Checks the main menu: the kill and score totals read from saved prefs, the sound and controls
 * toggles, the defaults saved on first start, level locks and stars, and the ways out to jet
 * select, loading and the game.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void MainMenuShowsTotalsTogglesSoundAndControlsAndLoadsWithAnalytics()
	{
		PlayerPrefs.SetInt("WorldWarkilled", 7);
		PlayerPrefs.SetInt("ModernWarkilled", 8);
		PlayerPrefs.SetInt("WorldWarscore", 900);
		PlayerPrefs.SetInt("ModernWarscore", 1200);
		PlayerPrefs.SetInt("firststart", 1);
		PlayerPrefs.SetInt("acceleration", 1);
		Run("tap startButton gotoLevelSelect");
		Assert.Equal("Destroyed: 7", Text("worldWarDestroyed"));
		Assert.Equal("Destroyed: 8", Text("modernWarDestroyed"));
		Assert.Equal("Score: 900", Text("worldWarScore"));
		Assert.Equal("Score: 1200", Text("modernWarScore"));
		// With sound unset after the prefs are cleared, the button shows off; one tap saves 1 and
		// sets the mixer volume to 0.
		Assert.Equal("sound off", Sprite("soundButton"));
		Assert.Equal("tilt", Sprite("controlsButton"));

		Run("tap soundButton SoundToggle", "tap controlsButton ControlsToggle");
		Assert.Equal("sound on", Sprite("soundButton"));
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Get<mainMenu>("mainPanel").master.GetFloat("volume", out float volume);
		Assert.Equal(0, volume);
		// Controls flip from tilt, saved as acceleration 1, to stick, saved as 0.
		Assert.Equal("stick", Sprite("controlsButton"));
		Assert.Equal(0, PlayerPrefs.GetInt("acceleration"));

		Run("tap backButton loadLevel jetselect");
		Assert.Equal("jetselect", Application.loadedLevelName);
		// The analytics screen name is written to the captured error output.
		Assert.Contains("screen: jetselect", log.ToString());
	}

	[Fact]
	public void FirstStartSavesTheDefaults()
	{
		// Raising the flag makes the menu save openedlevel 1, sound 1 and sensitivity 5, then
		// clear the flag.
		Get<i6parser>("IAS").gameFirstStart = true;
		Run("tap startButton gotoLevelSelect");
		Assert.Equal(1, PlayerPrefs.GetInt("openedlevel"));
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal(5, PlayerPrefs.GetFloat("AccelerationSensitivity"));
		Assert.Equal("sound on", Sprite("soundButton"));
		Assert.False(Get<i6parser>("IAS").gameFirstStart);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void SavedProgressUnlocksLevels(int opened)
	{
		PlayerPrefs.SetInt("openedlevel", opened);
		Run("tap startButton gotoLevelSelect");
		Transform level = GameObject.Find("level (2)").transform;
		Assert.Equal(opened == 1, level.Find("lock").gameObject.activeSelf);
		Assert.Equal(opened == 2, level.Find("star1").gameObject.activeSelf);
		Run("tap \"level (2)\" loadLevel 2");
		// Tapping a locked level leaves the menu in place; an opened one goes to loading2.
		Assert.Equal(opened == 2 ? "loading2" : "Mainmenu", Application.loadedLevelName);
	}

	/// <summary>
	/// A rating past three shows no stars at all.
	/// </summary>
	[Theory]
	[InlineData(1, 1)]
	[InlineData(2, 2)]
	[InlineData(3, 3)]
	[InlineData(4, 0)]
	public void StarsShowTheSavedRating(int rating, int stars)
	{
		PlayerPrefs.SetInt("level (1)", rating);
		Run("tap startButton gotoLevelSelect");
		for (int i = 1; i <= 3; i++)
			Assert.Equal(i <= stars ? "star" : "star empty", GameObject.Find("level (1)").transform.Find("star" + i).GetComponent<Image>().sprite.name);
	}

	/// <summary>
	/// nextLevel only raises selectedlevel while the menu stays; loadLevel sets it and goes to
	/// loading2.
	/// </summary>
	[Fact]
	public void LevelSelectGoesToTheNextLevelJetSelectOrTheControlChoice()
	{
		PlayerPrefs.SetInt("selectedlevel", 1);
		Run("tap startButton gotoLevelSelect", "tap jetSelectButton nextLevel");
		Assert.Equal("Mainmenu", Application.loadedLevelName);
		Assert.Equal(2, PlayerPrefs.GetInt("selectedlevel"));
		Run("tap jetSelectButton loadJetSelect");
		Assert.Equal("jetselect", Application.loadedLevelName);
		Run("tap startButton gotoLevelSelect", "tap \"level (1)\" loadLevel 1");
		Assert.Equal("loading2", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("selectedlevel"));
	}

	[Theory]
	[InlineData("tap buttons selectButtons", false)]
	[InlineData("tap tilt selectAccelerometer", true)]
	public void ControlChoiceStartsTheGameWithStickOrCalibrate(string choice, bool tilt)
	{
		// Saved opposite to the choice, so the assertions prove the choice overwrites it.
		PlayerPrefs.SetInt("acceleration", tilt ? 0 : 1);
		EnterLevel(1, choice);
		Assert.Equal("game", Application.loadedLevelName);
		Assert.Equal(tilt ? 1 : 0, PlayerPrefs.GetInt("acceleration"));
		Assert.Equal(tilt, Get<PlayerController>("Hercules").Acceleration);
		Assert.Equal(!tilt, GameObject.Find("stick") != null);
		// Only one of the stick and the calibrate control exists, depending on the choice.
		Assert.Equal(tilt, GameObject.Find("calibrate") != null);
		Assert.DoesNotContain("Exception", log.ToString());
	}
}
