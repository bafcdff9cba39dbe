/*
 * Checks the loading scenes: starting up goes to jet select and sets the ads5 counter to 0, while
 * each restart through loading adds one to it until, at 4, the restart shows one interstitial and
 * sets it back to 0.
 */
using UnityEngine;
using Xunit;

public class LoadingTests : Play
{
	[Fact]
	public void LoadingGoesToJetSelectAndResetsTheAdCounter()
	{
		PlayerPrefs.SetInt("ads5", 3);
		Program.Start();
		Assert.Equal("jetselect", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("ads5"));
	}

	[Fact]
	public void Loading3GoesToTheGameWithAnInterstitialOnceTheCounterPassesFour()
	{
		EnterLevel(1);
		i6parser ads = Get<i6parser>("IAS");
		int shown = ads.interstitialsShown;
		Run("tap pauseButton PauseGame", "tap restartButton RestartGame");
		Assert.Equal("game", Application.loadedLevelName);
		Assert.Equal(shown, ads.interstitialsShown);
		Assert.Equal(1, PlayerPrefs.GetInt("ads5"));

		PlayerPrefs.SetInt("ads5", 4);
		Run("tap pauseButton PauseGame", "tap restartButton RestartGame");
		Assert.Equal("game", Application.loadedLevelName);
		Assert.Equal(shown + 1, ads.interstitialsShown);
		Assert.Equal(0, PlayerPrefs.GetInt("ads5"));
	}
}
