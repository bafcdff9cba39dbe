/*
 * Checks damage, death, the heal pickup, explosions and the enemies' behaviour. Hit damages a
 * named object and Run advances the game. Level 2 holds a turret and a fighter, and most of these
 * tests first destroy one of them with 50 damage so the other acts alone.
 */
using UnityEngine;
using Xunit;

public class CombatTests : Play
{
	static int HP()
	{
		return Get<DamageManager>("Hercules").HP;
	}

	[Fact]
	public void ThePlayerDiesOnceAtZeroWhereItIsAndTheGameIsOver()
	{
		EnterLevel(1);
		Vector3 at = GameObject.Find("Hercules").transform.position;
		Hit("Hercules", 40);
		Run("wait 0.1");
		Assert.Equal(60, HP());
		Assert.Null(GameObject.Find("menuGameOver"));
		// 120 more against 60 left, so the second hit lands on a plane already at zero and must
		// not start a second death.
		Hit("Hercules", 60);
		Hit("Hercules", 60);
		Run("wait 0.1");
		Assert.Null(GameObject.Find("Hercules"));
		Object[] blasts = Object.FindObjectsOfType(typeof(Explosion));
		Assert.Single(blasts);
		// The blast appears where the plane was before the hits.
		Assert.Equal(at, ((Explosion)blasts[0]).transform.position);
		Assert.Equal("Game over", Text("Header"));
		Assert.True(Get<Camera>("gameOverCamera").enabled);
	}

	[Fact]
	public void EveryPassThroughTheHealPickupAddsHitPoints()
	{
		EnterLevel(1);
		Transform player = GameObject.Find("Hercules").transform;
		Hit("Hercules", 50);
		// One pass from 50 gives 150, so each pass adds 100. Trigger contacts fire only in the
		// frame an overlap starts, which is why the plane is moved out to z 0 and back for the
		// second heal.
		player.position = new Vector3(0, 100, 1200);
		Run("wait 0.5");
		Assert.Equal(150, HP());
		player.position = new Vector3(0, 100, 0);
		Run("wait 0.1");
		player.position = new Vector3(0, 100, 1200);
		Run("wait 0.1");
		Assert.Equal(250, HP());
	}

	[Fact]
	public void AnEnemyExplodesWithoutEndingTheGameAndItsDebrisFliesAndFades()
	{
		PlayerPrefs.SetInt("openedlevel", 2);
		EnterLevel(2);
		Hit("turret", 50);
		Run("wait 0.02");
		Assert.Null(GameObject.Find("turret"));
		// Mode 0 means no game-over screen after an enemy dies.
		Assert.Equal(0, Get<GameUI>("Canvas").Mode);
		Explosion blast = (Explosion)Object.FindObjectOfType(typeof(Explosion));
		Assert.Equal(new Vector3(200, 0, 1400), blast.transform.position);
		Rigidbody debris = Get<Rigidbody>("debris (1)");
		Assert.True(debris.velocity.y > 200);
		Assert.NotEqual(debris.velocity, Get<Rigidbody>("debris (2)").velocity);
		Assert.NotEqual(Vector3.zero, debris.angularVelocity);
		Run("wait 1");
		// The light is still about 2 one second on, and the whole blast is gone 3.1 s after it
		// appeared.
		Assert.InRange(blast.GetComponent<Light>().intensity, 1.9f, 2.1f);
		Run("wait 2.1");
		Assert.Null(GameObject.Find("explosion(Clone)"));
	}

	[Fact]
	public void AnEnemyPlanePatrolsTurnsBackAttacksWhatIsAheadAndIdlesWithoutAPlayer()
	{
		PlayerPrefs.SetInt("openedlevel", 2);
		EnterLevel(2);
		Hit("turret", 50);
		AIController ai = Get<AIController>("fighter");
		Transform fighter = ai.transform, player = GameObject.Find("Hercules").transform;
		Run("wait 0.5");
		Assert.Equal(AIState.Patrol, ai.State);
		Assert.InRange(fighter.eulerAngles.y, 182, 190);
		// Far out at x -3500, the fighter leaves its patrol and turns back toward positive x.
		fighter.position = new Vector3(-3500, 150, 2400);
		Run("wait 1");
		Assert.Equal(AIState.TurnPosition, ai.State);
		Assert.True(fighter.forward.x > 0.3f);
		// With the player 500 behind, the fighter attacks but spends no round. With the player 500
		// ahead, it hits for 10 within half a second.
		player.position = fighter.position - fighter.forward * 500;
		Run("wait 0.1");
		Assert.Equal(AIState.Attacking, ai.State);
		Assert.Equal(1000, Get<WeaponLauncher>("gun").Ammo);
		player.position = fighter.position + fighter.forward * 500;
		Run("wait 0.5");
		Assert.Equal(90, HP());
		Hit("Hercules", 90);
		Run("wait 0.1");
		Assert.Equal(AIState.Idle, ai.State);
	}

	[Theory]
	[InlineData("Player")]
	// The nearest of all the tags: a runway (the last tag) is farther than the player.
	[InlineData("Player", "AirPort")]
	public void ATurretTurnsToThePlayerAndFiresOnceItFacesIt(params string[] tags)
	{
		PlayerPrefs.SetInt("openedlevel", 2);
		EnterLevel(2);
		Hit("fighter", 50);
		Get<AILook>("turret").TargetTag = tags;
		Transform turret = GameObject.Find("turret").transform, player = GameObject.Find("Hercules").transform;
		player.position = new Vector3(800, 300, 1400);
		Run("wait 0.1");
		// After 0.1 s the cannon has not fired, because the turret does not yet face the player.
		Assert.Equal(1000, Get<WeaponLauncher>("cannon").Ammo);
		// It picks anew 3 s after the first pick.
		Run("wait 4");
		Assert.True(Vector3.Angle(turret.forward, player.position - turret.position) < 5);
		Assert.True(HP() < 100);
	}

	[Fact]
	public void AShotHitsOnlyAnEnemyAheadWithinReach()
	{
		PlayerPrefs.SetInt("openedlevel", 2);
		EnterLevel(2);
		Hit("fighter", 50);
		Run(CockpitTests.TakeOff);
		Run("tap weaponButton SwitchWeapon");
		Transform player = GameObject.Find("Hercules").transform, turret = GameObject.Find("turret").transform;
		// Behind the plane, then ahead beyond the guns' 1000, then ahead within it.
		foreach (float z in new float[] { 600, -1200, -500 }) {
			player.position = turret.position + new Vector3(0, 0, z);
			Run("tap FireButton fire", "wait 0.2");
		}
		// Only the last placement, 500 ahead, should hit, so the turret loses one shot's damage.
		Assert.Equal(25, Get<DamageManager>("turret").HP);
	}
}
