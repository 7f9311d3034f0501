/*
 * Checks single rules by setting fields or PlayerPrefs directly and calling the ball's Report,
 * CheckAlive or OnGUI, or by stepping frames with Play.Until, then reading LevelMenu's statics,
 * PlayerPrefs and scene objects. Play.Level opens each level after Program.Start with every
 * earlier level unlocked.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The rules and branches the jobs rest on.
public class RuleTests
{
	[Fact]
	public void RankFollowsMinAndMaxTimeAndOnlyBetterResultsAreKept()
	{
		var ball = Play.Level(2);
		// Level 2 ranks 1 up to 11 seconds, 2 up to 22 and 3 beyond; 15 then ranks 2 but leaves
		// the stored 1 and 11.
		foreach (var (time, rank, savedRank, savedTime) in new[] { (22.01f, 3, 3, 22.01f), (22f, 2, 2, 22f), (11.01f, 2, 2, 11.01f), (11f, 1, 1, 11f), (15f, 2, 1, 11f) })
		{
			ball.playTime = time;
			ball.Report();
			Assert.Equal(rank, LevelMenu.rank[1]);
			Assert.Equal(savedRank, PlayerPrefs.GetInt("Rank1"));
			Assert.Equal(savedTime, PlayerPrefs.GetFloat("BestTime1"));
		}
	}

	[Fact]
	public void LevelMenuReadsUnlocksAcrossTheTwoDigitNames()
	{
		Program.Start();
		// UnlockN opens level N+1, so these show Level09 and Level10 but not Level11.
		PlayerPrefs.SetInt("Unlock8", 1);
		PlayerPrefs.SetInt("Unlock9", 1);
		Play.Run("click 160 192", "wait 0.1");
		Assert.True(GameObject.Find("Level09").renderer.enabled);
		Assert.True(GameObject.Find("Level10").renderer.enabled);
		Assert.False(GameObject.Find("Level11").renderer.enabled);
		// 277,135 is column 4 (45 + 58 × 4) of row 1 (77 + 58), which is level 10.
		Play.Run("click 277 135", "wait 0.1");
		Assert.Equal(10, LevelMenu.index);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void BackgroundChangesEveryFiveLevels()
	{
		// Levels 4, 5 and 50 show the first, second and tenth backgrounds; level 50 lies in row 9,
		// so Play.Level drags the menu and clicks 277,455 (77 + 58 × 9 − 144).
		foreach (var (level, image) in new[] { (4, "bgImages[0]"), (5, "bgImages[1]"), (50, "bgImages[9]") })
		{
			Play.Level(level);
			Assert.Equal(image, GameObject.Find("BG").renderer.material.mainTexture.name);
		}
	}

	[Fact]
	public void LevelsSpawnTheirEnemiesPlacedAndLater()
	{
		Play.Level(8);
		Assert.Equal(0.7912903f, GameObject.Find("LeftShark(Clone)").transform.position.y);
		Play.Level(18);
		var spikes = Runner.scene.Where(go => go.name == "Spikes(Clone)").ToArray();
		Assert.Equal(2, spikes.Length);
		Assert.Equal(3.278935f, spikes[1].transform.position.x);
		Assert.Equal(new Vector3(270, 360, 0), spikes[1].transform.localEulerAngles);
		Play.Level(19);
		// A second spike ball spawns between 1.95 and 2.05 seconds of level time.
		Assert.Equal(1, Play.Count("Enemy Spike(Clone)"));
		Play.Until(() => Time.timeSinceLevelLoad >= 1.95f);
		Assert.Equal(1, Play.Count("Enemy Spike(Clone)"));
		Play.Run("wait 0.1");
		Assert.Equal(2, Play.Count("Enemy Spike(Clone)"));
	}

	[Fact]
	public void TimeRunsOutJustPastMaxTimePlusTen()
	{
		var ball = Play.Level(2);
		// Level 2's max time is 22, so exactly 32 survives and 32.01 loses without a win.
		ball.playTime = 32;
		ball.CheckAlive();
		Assert.False(ball.gameOver);
		ball.playTime = 32.01f;
		ball.CheckAlive();
		Assert.True(ball.gameOver);
		Assert.False(ball.win);
	}

	[Fact]
	public void ClockHoldsThroughThePopUpThePauseAndTheMenu()
	{
		var ball = Play.Level(6);
		Play.Run("wait 2", "click 240 190", "wait 1");
		var before = ball.playTime;
		// One second waited gives 0.5 of play time; two seconds each in the pause box and the menu
		// add at most 0.05.
		Assert.Equal(0.5f, before, 2);
		Play.Run("click 225 20", "wait 2", "click 205 235", "wait 0.02");
		Assert.InRange(ball.playTime, before, before + 0.05f);
		Play.Run("click 285 20", "wait 2", "click 160 135", "wait 0.02");
		Assert.InRange(ball.playTime, before, before + 0.05f);
	}

	[Fact]
	public void SpikeBallWrapsFromTheLastWaypointToTheFirst()
	{
		Play.Level(7);
		Play.Run("wait 0.02");
		var spike = Play.Find<spikeenemy>("Enemy Spike(Clone)");
		// Index 3 aims at Waypoints4, the last point; reaching it wraps the index to 0.
		spike.wayPointIndex = 3;
		spike.transform.position = GameObject.Find("SpikeWaypointContainer(Clone)/Waypoints4").transform.position;
		Play.Run("wait 0.02");
		Assert.Equal(0, spike.wayPointIndex);
	}

	[Fact]
	public void NeedlesLaserAndGunKeepTheirTimes()
	{
		Play.Level(27);
		Play.Run("wait 0.02");
		// At the start the needles are on and the laser off; by 3.1 seconds they have swapped, and
		// by 6.1 the needles are back on.
		Collider needles = GameObject.Find("Spikes(Clone)").collider, laser = GameObject.Find("Laser Beam(Clone)").collider;
		Assert.True(needles.enabled && needles.renderer.enabled);
		Assert.False(laser.enabled || laser.renderer.enabled);
		Play.Until(() => Time.timeSinceLevelLoad >= 3.1f);
		Assert.False(needles.enabled || needles.renderer.enabled);
		Assert.True(laser.enabled && laser.renderer.enabled);
		Play.Until(() => Time.timeSinceLevelLoad >= 6.1f);
		Assert.True(needles.enabled);
		Assert.False(laser.enabled);
		Play.Level(31);
		var shark = GameObject.Find("LeftShark(Clone)").transform;
		// The shark goes more than 9 units right of its origin by 4.9 seconds and is back on it by
		// 5.1.
		var origin = Play.Find<Gunenemy>("LeftShark(Clone)").origin;
		Play.Until(() => Time.timeSinceLevelLoad >= 4.9f);
		Assert.True(shark.position.x > origin.x + 9);
		Play.Until(() => Time.timeSinceLevelLoad >= 5.1f);
		Assert.Equal(origin, shark.position);
	}

	[Fact]
	public void EveryEnemyEndsTheLevelOnTouch()
	{
		foreach (var (level, enemy) in new[] { (25, "Spikes(Clone)"), (25, "TopSpikes(Clone)"), (22, "LeftShark(Clone)"), (22, "Laser Beam(Clone)") })
		{
			var ball = Play.Level(level);
			// The laser starts off, so each case waits for the collider before moving the ball
			// onto the enemy.
			Play.Until(() => GameObject.Find(enemy).collider.enabled);
			ball.transform.position = GameObject.Find(enemy).transform.position;
			Play.Run("wait 0.1");
			Assert.True(ball.gameOver);
			Assert.Null(GameObject.Find(enemy));
		}
	}

	[Fact]
	public void WinningLevelFiftyLoadsTheEndScene()
	{
		var ball = Play.Level(50);
		// With every Coins-tagged bubble gone the level is won, and OnGUI starts the End Scene
		// load into async.
		foreach (var bubble in Runner.scene.Where(go => go.tag == "Coins").ToArray())
			Object.Destroy(bubble);
		Play.Until(() => ball.async != null);
		// Unity calls OnGUI for every GUI event of a frame: the load starts only once.
		var load = ball.async;
		ball.OnGUI();
		Assert.Same(load, ball.async);
		Assert.Contains("load scene End Scene", Play.Run("wait 0.1"));
	}

	[Fact]
	public void ScrollCameraClampsTheFieldOfViewOfAPerspectiveCamera()
	{
		Program.Start();
		Play.Run("click 160 192", "wait 0.1");
		var cam = Camera.main;
		// On a perspective camera the pinches clamp fieldOfView at 3 and leave orthographicSize
		// alone.
		cam.orthographic = false;
		cam.fieldOfView = 2.5f;
		Play.Run("touch 100 200 30 0 200 200 -30 0", "touch 100 200 30 0 200 200 -30 0");
		Assert.Equal(3f, cam.fieldOfView);
		Assert.Equal(2.5f, cam.orthographicSize);
		Assert.Equal(-0.1f, cam.transform.position.y, 3);
	}

	[Fact]
	public void OptionsResetCancelledKeepsProgress()
	{
		Program.Start();
		PlayerPrefs.SetInt("Unlock1", 1);
		Play.Run("click 160 264", "wait 0.1", "click 160 340", "click 205 235");
		Assert.DoesNotContain("Are You Sure", Play.Run("wait 0.02"));
		Assert.Equal(1, PlayerPrefs.GetInt("Unlock1"));
	}
}
