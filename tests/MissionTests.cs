/*
 * Checks the missions end to end: level one flown by commands through waypoint, bunker and
 * landing, then the star rating and level unlock each win saves, for level one by time left and
 * for level two by time after both kills in either order, and the messages and distance level two
 * shows.
 */
using UnityEngine;
using Xunit;

public class MissionTests : Play
{
	/// <summary>
	/// Counts the win screen's three star images that show the filled sprite.
	/// </summary>
	static int Stars()
	{
		int stars = 0;
		for (int i = 1; i <= 3; i++)
			if (Sprite("star" + i) == "star")
				stars++;
		return stars;
	}

	[Fact]
	public void LevelOneIsFlownThroughTheWaypointAndTheBunkerToALanding()
	{
		EnterLevel(1);
		Assert.Null(GameObject.Find("bunker"));
		// Stick touches at y 200 and 280 are held for a moment, then 240 follows each.
		Run("tap engineButton startengine", "slide throttle 1", "wait 3", "touch 1660 200", "tap stick Adjust", "wait 0.5", "touch 1660 240", "wait 10", "touch 1660 280", "wait 0.5", "touch 1660 240");
		Assert.Equal("Follow waypoints", Text("message"));
		Assert.Equal("60.00 FPS", Text("fps"));
		Run("wait 12");
		Assert.Equal("Destroy bunker", Text("message"));
		Run("wait 1.5", "tap FireButton fire", "wait 14.5");
		Assert.Equal("Land on nearest base", Text("message"));
		Run("touch 1660 280", "wait 0.5", "touch 1660 240", "wait 11", "tap stick AdjustEnd", "touch");
		Assert.True(Get<FlightSystem>("Hercules").landed);
		Assert.Null(GameObject.Find("menuWin"));
		// No win screen on touchdown; after restarting the engine and three seconds it shows three
		// stars.
		Run("tap engineButton startengine", "wait 3");
		Assert.Equal(3, Stars());
		Assert.Equal(3, PlayerPrefs.GetInt("level (1)"));
		Assert.Equal(2, PlayerPrefs.GetInt("openedlevel"));
	}

	/// <summary>
	/// From the rows, 25 seconds left gives three stars, 15 two, 7 one and 3 none; openedlevel
	/// moves from 1 to 2, but a 3 already saved stays.
	/// </summary>
	[Theory]
	[InlineData(1, 25, 3, 2)]
	[InlineData(3, 15, 2, 3)]
	[InlineData(1, 7, 1, 2)]
	[InlineData(1, 3, 0, 2)]
	public void LevelOneStarsGoByTimeLeftAndOnlyTheNewestLevelUnlocks(int opened, float time, int stars, int openedAfter)
	{
		PlayerPrefs.SetInt("openedlevel", opened);
		EnterLevel(1);
		Get<GameManager>("GameManager").time = time;
		// The waypoint is put on the plane so it counts as reached at once.
		GameObject.Find("waypoint").transform.position = GameObject.Find("Hercules").transform.position;
		Run("wait 0.1");
		Assert.Equal("Take off", Text("message"));
		Hit("bunker", 100);
		Run("wait 0.1");
		Assert.Equal(stars, Stars());
		Assert.Equal(stars, PlayerPrefs.GetInt("level (1)"));
		Assert.Equal(openedAfter, PlayerPrefs.GetInt("openedlevel"));
	}

	/// <summary>
	/// Time 250, 60 and 20 give three, two and one stars; a better saved rating and a higher
	/// openedlevel are kept.
	/// </summary>
	[Theory]
	[InlineData(250, 0, 3, 3, 2, 3)]
	[InlineData(60, 0, 2, 2, 5, 5)]
	[InlineData(20, 2, 1, 2, 2, 3)]
	public void LevelTwoWinsASecondAfterTheLastTargetInAnyOrder(float time, int saved, int stars, int savedAfter, int opened, int openedAfter)
	{
		PlayerPrefs.SetInt("openedlevel", opened);
		PlayerPrefs.SetInt("level (2)", saved);
		EnterLevel(2);
		Get<GameManager>("GameManager").time = time;
		Assert.Equal("2 / 2", Text("targets"));
		Hit("turret", 50);
		Run("wait 0.1");
		Assert.Equal("1 / 2", Text("targets"));
		Hit("fighter", 50);
		// Still no win 0.9 seconds after the last hit, but there is one by 1.1.
		Run("wait 0.9");
		Assert.Equal("0 / 2", Text("targets"));
		Assert.Null(GameObject.Find("menuWin"));
		Run("wait 0.2");
		Assert.Equal(stars, Stars());
		Assert.Equal(savedAfter, PlayerPrefs.GetInt("level (2)"));
		Assert.Equal(openedAfter, PlayerPrefs.GetInt("openedlevel"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void LevelTwoTellsWhatIsLeftAndHowFar()
	{
		PlayerPrefs.SetInt("openedlevel", 2);
		EnterLevel(2);
		Transform player = GameObject.Find("Hercules").transform;
		Assert.Equal("Take off", Text("message"));
		Hit("fighter", 50);
		Run("wait 0.1");
		Assert.Equal("" + (int)Vector3.Distance(player.position + Vector3.up, GameObject.Find("turret").transform.position), Text("distance"));
		player.position = new Vector3(0, 500, 0);
		Run("wait 0.1");
		Assert.Equal("Destroy enemies!", Text("message"));
		Hit("turret", 50);
		Run("wait 0.1");
		string distance = Text("distance");
		Run("wait 0.5");
		Assert.Equal("Enemy destroyed. Land on base!", Text("message"));
		Assert.Equal(distance, Text("distance"));
	}
}
