/*
 * Checks jet select: which planes the saved level progress unlocks, that a locked plane can't be
 * started, and that a chosen plane is saved and is the only one flown in the game.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JetSelectTests : Play
{
	[Fact]
	public void AnUnlockedPlaneIsSavedAndFliesInTheGame()
	{
		PlayerPrefs.SetInt("openedlevel", 7);
		Program.Start();
		// The host command passes a zero-based index, so "selectJet (3)" is 2 and "selectJet (2)"
		// is 1, the value later saved as selectedjet.
		Assert.Contains("unlockText: plane will unlock after level 12", Run("tap \"selectJet (3)\" selectJet 2", "show"));
		Assert.Equal("startButton can't be tapped\n", Run("tap startButton gotoLevelSelect"));
		Assert.Equal("jetselect", Application.loadedLevelName);

		Run("tap \"selectJet (2)\" selectJet 1");
		Assert.Equal("press start button", Text("unlockText"));
		Assert.Equal("jet (2) active", Sprite("selectJet (2)"));
		Run("tap startButton gotoLevelSelect");
		Assert.Equal("Mainmenu", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("selectedjet"));

		Run("tap \"level (1)\" loadLevel 1", "tap buttons selectButtons");
		Assert.Equal("game", Application.loadedLevelName);
		Assert.Null(GameObject.Find("jet (1)"));
		Assert.NotNull(GameObject.Find("jet (2)"));
		Assert.Null(GameObject.Find("jet (3)"));
	}

	[Theory]
	[InlineData(6, 1)]
	[InlineData(12, 2)]
	[InlineData(13, 3)]
	public void ProgressUnlocksPlanes(int openedLevel, int unlocked)
	{
		PlayerPrefs.SetInt("openedlevel", openedLevel);
		Program.Start();
		for (int jet = 1; jet <= 3; jet++)
			Assert.Equal(jet <= unlocked ? Color.white : Color.gray, Get<Image>("selectJet (" + jet + ")").color);
		Run("tap \"selectJet (2)\" selectJet 1");
		Assert.Equal(unlocked >= 2, Get<Image>("startButton").enabled);
	}

	[Fact]
	public void QuitEndsTheGame()
	{
		Run("tap quitButton quitGame");
		Assert.True(Application.quitRequested);
	}
}
