/*
 * Plays whole jobs through Play, which sends host commands (clicks at 320x480 screen points, keys,
 * touch drags, timed waits) to Program.Run and asserts on the joined output, on PlayerPrefs and on
 * scene objects found by name. Each test restarts the game with Program.Start or Play.Level, and
 * the tests run one at a time because Play turns off parallel runs. Recurring points: 240,190
 * closes a level's pop-up, 285,20 opens the in-game menu, and in a confirm box 125,235 says yes
 * and 205,235 no.
 */
using UnityEngine;
using Xunit;

// One test for each job a player has, played through the host.
public class JobTests
{
	[Fact]
	public void MainMenuOpensItsParts()
	{
		Program.Start();
		Assert.Contains("log: like page https://example.com/bubble-page", Play.Run("click 280 432"));
		Assert.Contains("load scene Level menu", Play.Run("click 160 192", "wait 0.1"));
		// Escape in the level menu leads back to the main menu, whose 160,264 button opens
		// Options.
		Assert.Contains("load scene Options", Play.Run("key Escape", "wait 0.1", "click 160 264", "wait 0.1"));
		// Sound 1 means muted: reloading the main menu with it set pauses the AudioListener.
		PlayerPrefs.SetInt("Sound", 1);
		Application.LoadLevel("MainMenu");
		Play.Run("wait 0.02");
		Assert.True(AudioListener.pause);
		Assert.Contains("Label 130,190 90x40 Are You Sure", Play.Run("click 160 336"));
		Play.Run("click 205 235");
		Assert.DoesNotContain("Are You Sure", Play.Run("wait 0.02"));
		Play.Run("click 160 336");
		Assert.Contains("log: quit", Play.Run("click 125 235"));
	}

	[Fact]
	public void LevelMenuShowsOpenLevelsAndStartsThem()
	{
		Program.Start();
		// Unlock1 opens the second level, while Rank0 and BestTime0 belong to the first, so these
		// keys count from zero.
		PlayerPrefs.SetInt("Unlock1", 1);
		PlayerPrefs.SetInt("Rank0", 2);
		PlayerPrefs.SetFloat("BestTime0", 12.5f);
		Play.Run("click 160 192", "wait 0.1");
		Assert.True(GameObject.Find("Level02").renderer.enabled);
		Assert.False(GameObject.Find("Level03").renderer.enabled);
		// Grid cells sit 58 points apart from 45,77; a level with a saved result opens a panel,
		// and rank 2 is drawn as rankTex[1].
		var panel = Play.Run("click 45 77");
		Assert.Contains("Label 70,290 100x50 Time: 12.5", panel);
		Assert.Contains("DrawTexture 140,340 50x30 rankTex[1]", panel);
		Play.Run("click 245 105");
		Assert.DoesNotContain("Time:", Play.Run("wait 0.02"));
		Assert.DoesNotContain("load scene", Play.Run("click 161 77", "wait 0.1"));
		// 155,180 plays from the panel and LevelMenu.index holds the level counted from one; level
		// 2, without a saved result, loads straight from its cell.
		Assert.Contains("load scene Game Scene", Play.Run("click 45 77", "click 155 180", "wait 0.1"));
		Assert.Equal(1, LevelMenu.index);
		Play.Run("click 240 190", "click 285 20", "click 160 225", "wait 0.1");
		Assert.Contains("load scene Game Scene", Play.Run("click 103 77", "wait 0.1"));
		Assert.Equal(2, LevelMenu.index);
		Play.Run("click 285 20", "click 160 225", "wait 0.1");
		Assert.Contains("load scene MainMenu", Play.Run("click 40 25", "wait 0.1"));
	}

	[Fact]
	public void LevelMenuCameraScrollsAndZoomsWithinBounds()
	{
		Program.Start();
		Play.Run("click 160 192", "wait 0.1");
		var cam = GameObject.Find("Main Camera");
		Play.Run("touch 160 400 0 -300");
		Assert.Equal(-1.2f, cam.transform.position.y, 3);
		// Fingers moving apart zoom in to size 2; moving together twice zooms out and stops at 3,
		// and the wider view pulls y from -1.2 to -0.7 to stay in bounds.
		Play.Run("touch 100 200 -30 0 200 200 30 0");
		Assert.Equal(2f, cam.camera.orthographicSize);
		Play.Run("touch 100 200 30 0 200 200 -30 0", "touch 100 200 30 0 200 200 -30 0");
		Assert.Equal(3f, cam.camera.orthographicSize);
		Assert.Equal(-0.7f, cam.transform.position.y, 3);
	}

	[Fact]
	public void OptionsSetSoundShowInstructionsAndReset()
	{
		Program.Start();
		PlayerPrefs.SetInt("Unlock1", 1);
		// 185,185 toggles sound off, storing Sound 1 and pausing audio at once.
		Play.Run("click 160 264", "wait 0.1", "click 185 185", "wait 0.02");
		Assert.Equal(0.66f, Camera.main.aspect);
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.True(AudioListener.pause);
		Assert.Contains("DrawTexture 0,0 320x480 instructionTex", Play.Run("click 175 250"));
		Play.Run("click 305 15");
		Assert.DoesNotContain("instructionTex", Play.Run("wait 0.02"));
		// Confirming a reset clears the unlocks but keeps Sound, so audio is still paused on the
		// way back.
		Assert.Contains("Are You Sure", Play.Run("click 160 340"));
		Play.Run("click 125 235");
		Assert.Equal(0, PlayerPrefs.GetInt("Unlock1"));
		Assert.Contains("load scene MainMenu", Play.Run("key Escape", "wait 0.1"));
		Assert.True(AudioListener.pause);
	}

	[Fact]
	public void LevelStartsWithItsBubblesEnemiesBackgroundAndPopUp()
	{
		var ball = Play.Level(6);
		Assert.Equal(4, GameObject.Find("Bubbles06(Clone)").transform.childCount);
		Assert.Equal(1, Play.Count("RedStar(Clone)"));
		Assert.Equal(1, Play.Count("JellyFish(Clone)"));
		Assert.Equal(1, Play.Count("LeftSkeletonFish(Clone)"));
		Assert.Equal("bgImages[1]", GameObject.Find("BG").renderer.material.mainTexture.name);
		// The pop-up's quote is up after two seconds and play time has not started.
		Assert.Contains("Never forget that only dead fish swim with the stream", Play.Run("wait 2"));
		Assert.Equal(0, ball.playTime);
		// One 0.02-second frame at timeScale 0.5 adds 0.01 of play time, so the clock reads 39.99.
		Assert.Contains("Label 60,15 50x50 39.99", Play.Run("click 240 190", "wait 0.02"));
	}

	[Fact]
	public void PushesMoveTheBallThatCollectsBubbles()
	{
		var ball = Play.Level(1);
		// Three seconds waited count as 1.5 of play time at timeScale 0.5, so the clock reads
		// 28.5.
		var hud = Play.Run("click 240 190", "wait 3");
		Assert.Contains("Label 60,15 50x50 28.5", hud);
		Assert.Contains("Label 120,15 80x50 Level: 1", hud);
		Assert.Equal(0.5f, Time.timeScale);
		var bubbles = GameObject.Find("Bubbles01(Clone)").transform;
		var bob = bubbles.position.y;
		// A push right at 290,410 takes two of the four bubbles, which grows the ball and its mass
		// while the bubble group bobs.
		Assert.Contains("log: play pop", Play.Run("click 290 410", "wait 1"));
		Assert.True(ball.transform.position.x > 1);
		Assert.Equal(2, bubbles.childCount);
		Assert.Equal(0.6f, ball.transform.localScale.x, 3);
		Assert.Equal(1.1f, ball.rigidbody.mass, 3);
		Assert.NotEqual(bob, bubbles.position.y);
		Play.Run("wait 2");
		var x = ball.transform.position.x;
		Play.Run("click 30 410", "wait 0.5");
		Assert.True(ball.transform.position.x < x);
	}

	[Fact]
	public void CollectingEveryBubbleWinsAndOpensTheNextLevel()
	{
		Play.Level(1);
		var end = Play.Run("click 240 190", "wait 3", "click 290 410", "wait 2", "click 30 410", "wait 4", "click 290 410", "wait 2");
		Assert.Contains("log: play winSound[0]", end);
		var panel = Play.Run("wait 4");
		// 5.05 earns rank 1, drawn as rankTex[0], is stored as the best time and unlocks level 2.
		Assert.Contains("DrawTexture 160,165 80x30 rankTex[0]", panel);
		Assert.Contains("Label 100,350 160x30 Time: 5.05", panel);
		Assert.Equal(1, PlayerPrefs.GetInt("Rank0"));
		Assert.Equal(5.05f, PlayerPrefs.GetFloat("BestTime0"));
		Assert.Equal(1, PlayerPrefs.GetInt("Unlock1"));
		Assert.Contains("load scene Game Scene", Play.Run("click 215 110", "wait 0.1"));
		Assert.Equal(2, LevelMenu.index);
		Play.Run("click 285 20", "click 160 225", "wait 0.1");
		Assert.True(GameObject.Find("Level02").renderer.enabled);
		Assert.Contains("load scene Game Scene", Play.Run("click 103 77", "wait 0.1"));
	}

	[Fact]
	public void RunningOutOfTimeLoses()
	{
		var ball = Play.Level(1);
		// 64 seconds waited are 32 of play time; losing strips the audio from BG and the camera.
		var end = Play.Run("click 240 190", "wait 64");
		Assert.True(ball.gameOver);
		Assert.Contains("log: play lossSound", end);
		Assert.Null(GameObject.Find("BG").audio);
		Assert.Null(GameObject.Find("Main Camera").audio);
		Assert.Contains("Label 110,140 150x20 Bubbles 0/4", Play.Run("wait 2"));
		Assert.Contains("load scene Game Scene", Play.Run("click 210 200", "wait 0.1"));
	}

	[Fact]
	public void PauseAndMenuStopPlayAndLeadOut()
	{
		var ball = Play.Level(2);
		// 225,20 asks before restarting, and the ball turns kinematic, so it stops, while the box
		// is open.
		Assert.Contains("Label 130,190 90x40 Are You Sure", Play.Run("wait 1", "click 225 20"));
		Play.Run("wait 0.02");
		Assert.True(ball.rigidbody.isKinematic);
		Play.Run("click 205 235");
		Assert.DoesNotContain("Are You Sure", Play.Run("wait 0.02"));
		Assert.False(ball.rigidbody.isKinematic);
		Assert.Contains("customResumeGUI", Play.Run("click 285 20"));
		Play.Run("click 160 135");
		Assert.DoesNotContain("customResumeGUI", Play.Run("wait 0.02"));
		Assert.Contains("load scene Game Scene", Play.Run("click 225 20", "click 125 235", "wait 0.1"));
		Assert.Contains("load scene Level menu", Play.Run("click 285 20", "click 160 225", "wait 0.1"));
		Assert.Contains("log: quit", Play.Run("click 103 77", "wait 0.1", "click 285 20", "click 160 320"));
	}

	[Fact]
	public void SpikeBallCirclesHoldsWhilePausedAndEndsTheLevel()
	{
		var ball = Play.Level(7);
		Play.Run("click 240 190", "wait 0.5");
		var spike = GameObject.Find("Enemy Spike(Clone)").transform;
		var start = spike.position;
		Play.Run("wait 1");
		Assert.True(spike.position.x > start.x);
		Play.Run("click 225 20");
		var held = spike.position;
		Play.Run("wait 1");
		Assert.Equal(held, spike.position);
		Play.Run("click 205 235");
		ball.transform.position = spike.position;
		Play.Run("wait 0.1");
		Assert.True(ball.gameOver);
		Assert.Equal(0, Play.Count("Enemy Spike(Clone)"));
	}

	/// <summary>
	/// The prefab's own position, where a spawned copy starts before it moves.
	/// </summary>
	static Vector3 Placed(string prefab) => ((GameObject)Resources.Load(prefab)).transform.position;

	[Fact]
	public void SceneryMovesAndTheBurstAnimates()
	{
		var ball = Play.Level(6);
		Play.Run("wait 0.02");
		Assert.Equal(0.66f, Camera.main.aspect);
		Transform fish = GameObject.Find("LeftSkeletonFish(Clone)").transform, jelly = GameObject.Find("JellyFish(Clone)").transform;
		Transform star = GameObject.Find("RedStar(Clone)").transform;
		Vector3 fish0 = Placed("LeftSkeletonFish"), jelly0 = Placed("JellyFish"), star0 = star.position;
		Play.Run("wait 2");
		Assert.True(fish.position.x > fish0.x);
		// The jellyfish drifts left and up and is back on its start by 6.1 seconds; the fish is
		// back by 8.1.
		Assert.True(jelly.position.x < jelly0.x && jelly.position.y > jelly0.y);
		Assert.NotEqual(star0.y, star.position.y);
		Play.Until(() => Time.timeSinceLevelLoad >= 6.1f);
		Assert.Equal(jelly0, jelly.position);
		Play.Until(() => Time.timeSinceLevelLoad >= 8.1f);
		Assert.Equal(fish0, fish.position);
		ball.gameOver = true;
		Play.Run("wait 0.1");
		var burst = GameObject.Find("Burst(Clone)").renderer.material;
		var frame = burst.textureOffset;
		Play.Run("wait 0.1");
		Assert.NotEqual(frame, burst.textureOffset);
		// Each frame of the burst shows a quarter of its texture's width, and the offset moves
		// between frames.
		Assert.Equal(0.25f, burst.textureScale.x);
	}

	[Fact]
	public void EndSceneRaisesTheBackgroundThenReturnsToTheMainMenu()
	{
		Program.Start();
		Application.LoadLevel("End Scene");
		// BG stays at y 0 through 2.9 seconds and has risen by 4.9; the main menu loads between
		// 19.9 and 20.1 seconds.
		Play.Run("wait 2.9");
		Assert.Equal(0.66f, Camera.main.aspect);
		var bg = GameObject.Find("BG").transform;
		Assert.Equal(0, bg.position.y);
		Play.Run("wait 2");
		Assert.True(bg.position.y > 0);
		Assert.DoesNotContain("load scene MainMenu", Play.Run("wait 15"));
		Assert.Contains("load scene MainMenu", Play.Run("wait 0.2"));
	}
}
