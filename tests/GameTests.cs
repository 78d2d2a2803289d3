/*
 * Plays the game and tutorial scenes through host command lines (loading, pressing buttons by
 * message name, clicking and running counted 1/60 s frames), then checks main's fields, the saved
 * PlayerPrefs and the printed sound, ad, load and quit lines. Play saves tutorialEnabled and
 * soundActive as 1 before its lines, which lets the game open without the tutorial pages; tests
 * that need the pages call Run directly. Frame counts add up within a test, since the scene keeps
 * running between Run calls.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : SceneTest
{
	main Play(params string[] lines)
	{
		PlayerPrefs.SetInt("tutorialEnabled", 1);
		PlayerPrefs.SetInt("soundActive", 1);
		Run(lines);
		return Scene<main>();
	}

	[Fact]
	public void GameOpensInTheSavedLanguageWithTheTutorialUntilFinishedAndTheBannerHidden()
	{
		Run("load mainMenu");
		// Saved after the menu has loaded, so the game load below is the first to read them.
		PlayerPrefs.SetInt("langueSave", 1);
		PlayerPrefs.SetInt("musicSave", 1);
		string output = Run("load game", "frames 60");
		main g = Scene<main>();
		Assert.Equal("Devam Et", g.resum.text);
		Assert.True(g.tutorialPanelActive && g.tutorialPanel.alpha == 1);
		Assert.True(g.soundsSource.enabled && !g.GetComponent<AudioSource>().enabled);
		Assert.Contains("ad: interstitial loaded", output);
		// The ad manager prints a hide line only for a banner it showed before, so this also
		// proves that the banner saved under banid was shown first.
		Assert.Contains("ad: banner " + PlayerPrefs.GetInt("banid") + " hidden", output);
		g = Play("load game");
		Assert.False(g.tutorialPanelActive);
		Assert.True(g.GetComponent<AudioSource>().enabled);
	}

	[Fact]
	public void TutorialPagesTurnFinishOnPageFourAndCloseOnTheNextPress()
	{
		// Back on the first page stays at page 0.
		Run("load game", "press SetBackTutorial");
		main g = Scene<main>();
		Assert.Equal(0, g.tutorialIndex);
		Assert.True(g.tutorialimages[0].enabled);
		// Four presses from page 0 reach page 4, the last of five; its text is the name Build gave
		// the fifth string.
		Run("press SetNextTutorial", "press SetNextTutorial", "press SetNextTutorial", "press SetNextTutorial");
		Assert.Equal("tutorialinfo 4", g.infolabel.text);
		Assert.Equal(new[] { false, false, false, false, true }, g.tutorialimages.Select(s => s.enabled));
		Assert.Equal("FINISH!", g.tutorialbut.text);
		Assert.True(g.tutorialPanelActive);
		Run("press SetBackTutorial");
		Assert.Equal("tutorialinfo 3", g.infolabel.text);
		// The first press returns to page 4 and the second, on FINISH, closes the pages; 30 frames
		// later the panel has faded to alpha 0.
		Run("press SetNextTutorial", "press SetNextTutorial", "frames 30");
		Assert.False(g.tutorialPanelActive);
		Assert.Equal(0, g.tutorialPanel.alpha);
		Assert.Equal(1, PlayerPrefs.GetInt("tutorialEnabled"));
	}

	[Fact]
	public void CountdownShowsThreeTwoOneGoAndUnlocksShootingInTheLastHalfUnit()
	{
		main g = Play("load game");
		// The counts add up to 30, 100, 170 and 225 frames, that is 0.5, about 1.67, about 2.83
		// and 3.75 s, showing images 1, 2, 3 and then 0, with shooting still locked.
		foreach ((int frames, int image) in new[] { (30, 1), (70, 2), (70, 3), (55, 0) })
		{
			Run("frames " + frames);
			Assert.Equal(Enumerable.Range(0, 4).Select(i => i == image), g.gerisayimimg.Select(s => s.enabled));
			Assert.False(g.shotActive);
		}
		// By 240 frames, exactly 4 s, shooting is open.
		Run("frames 15");
		Assert.True(g.shotActive);
	}

	[Fact]
	public void ClickThrowsABallAlongTheRayOnceTheCountdownIsOver()
	{
		// A click during the countdown throws nothing, so all 25 balls remain.
		main g = Play("load game", "click 200 1500", "frames 1");
		Assert.Equal(25, g.ballNum);
		string output = Run("frames 240", "click 200 1500", "frames 1");
		Ray ray = g.GetComponent<Camera>().ScreenPointToRay(new Vector3(200, 1500, 0));
		Assert.Equal(24, g.ballNum);
		Assert.Contains("sound throw", output);
		// Compared as strings, so the two-decimal ToString absorbs float rounding: the force is
		// the unit ray direction times 1000, and the ball starts 0.1, 0.1, 1 from the ray origin.
		Assert.Equal((ray.direction * 1000).ToString(), g.aa.GetComponent<Rigidbody>().force.ToString());
		Assert.Equal((ray.origin + new Vector3(0.1f, 0.1f, 1)).ToString(), g.aa.transform.position.ToString());
	}

	[Fact]
	public void NoThrowWhileThePagesAreOpenOrThePointerIsOverThePauseButton()
	{
		// 540, 960 is the middle of the 1080 by 1920 screen. Without a saved tutorialEnabled the
		// pages are open, so even with shotActive forced on no ball is thrown.
		Run("load game", "set shotActive true", "click 540 960", "frames 1");
		Assert.Equal(25, Scene<main>().ballNum);
		main g = Play("load game", "frames 240", "press hoverPause", "click 540 960", "frames 1");
		Assert.Equal(25, g.ballNum);
		// Once the pointer has left the pause button, the same click throws and the count drops to
		// 24.
		Run("press hoverDeactive", "click 540 960", "frames 1");
		Assert.Equal(24, g.ballNum);
	}

	[Fact]
	public void CameraFliesAlongHareketAndTurnsOnlyWithRotate()
	{
		main g = Play("load game", "frames 60");
		// Speed 5 along hareket (0, 0, 1) for 60 frames, one second, moves z by 5.
		Assert.Equal(5f, g.transform.position.z, 2);
		Run("set rotate true", "set rotateDirection 0 90 0", "frames 60");
		// A y above 0.6 in a unit quaternion means a turn of more than about 74 degrees about y.
		Assert.True(g.transform.rotation.y > 0.6f);
		Run("set rotate false", "frames 60");
		// A w above 0.999 puts the rotation within about 5 degrees of none, so the camera has
		// turned back.
		Assert.True(g.transform.rotation.w > 0.999f);
	}
	[Fact]
	public void CourseAddsTenOpeningSectionsThenOneEachTimeLevelCreateTimeRunsOut()
	{
		PlayerPrefs.SetInt("tutorialEnabled", 1);
		Run("load game", "frames 11");
		main g = Scene<main>();
		// Ten opening sections 30 apart put the tenth at z 300.
		Assert.Equal(10, g.levelCounter);
		Assert.Equal(300f, g.curLevel.transform.position.z);
		// 360 frames are 6 s, the levelCreateTime the host set, after which one more section
		// stands 30 further on.
		Run("frames 360");
		Assert.Equal(11, g.levelCounter);
		Assert.Equal(330f, g.curLevel.transform.position.z);
		Run("set levelCounter 173", "frames 360");
		Assert.Equal(361.8f, g.curLevel.transform.position.z, 3);
		// A copy is named after its prefab plus " (Clone)", so this matches a section made from
		// prefab 13 or 14.
		Assert.Matches("levelPrefab 1[34] ", g.curLevel.name);
		Run("load tutorial", "frames 400");
		// The tutorial counts no sections, even after 400 frames.
		Assert.Equal(0, Scene<main>().levelCounter);
	}

	[Fact]
	public void MusicAndSoundButtonsSaveTheKeysTheScenesReadAndSwitchTheSources()
	{
		// An unset key reads 0, so the first load's presses save 1 and the second load's presses
		// flip both back to 0.
		Run("load game", "press music", "press sound");
		main g = Scene<main>();
		Assert.Equal(1, PlayerPrefs.GetInt("musicSave"));
		Assert.Equal(1, PlayerPrefs.GetInt("soundActive"));
		Assert.True(g.soundsSource.enabled && g.GetComponent<AudioSource>().enabled);
		Run("load game", "press music", "press sound");
		g = Scene<main>();
		Assert.Equal(0, PlayerPrefs.GetInt("musicSave") + PlayerPrefs.GetInt("soundActive"));
		Assert.False(g.soundsSource.enabled || g.GetComponent<AudioSource>().enabled);
	}

	[Fact]
	public void StagesTurnTheFogAndBackgroundAndSpeedUpAndRotateAt174()
	{
		main g = Play("load game", "set playerLevelNum 112", "frames 120");
		Assert.True(RenderSettings.fogColor.g < 0.6f && g.GetComponent<Camera>().backgroundColor.g < 0.6f);
		float blue = RenderSettings.fogColor.b;
		Run("set playerLevelNum 174", "frames 60");
		Assert.True(RenderSettings.fogColor.b > blue && g.speed == 6 && g.rotate);
	}

	[Fact]
	public void HudShowsScoreBallsNeverBelowZeroAndAGrownStar()
	{
		// Score 12.5 shows as 12 on the HUD and in full on the score line; starTime 0.5 gives the
		// star scale 2 on every axis.
		main g = Play("load game", "set scoreNum 12.5", "set starTime 0.5", "frames 1");
		Assert.Equal("12", g.scoreLabel.text);
		Assert.Equal("SCORE : 12.5", g.yourdistance.text);
		Assert.Equal("25", g.ballsLabel.text);
		Assert.Equal("(2.00, 2.00, 2.00)", g.star.transform.localScale.ToString());
		// A negative ball count shows as 0, and 30 frames later the star is back to scale 1.
		Run("set ballNum -2", "frames 30");
		Assert.Equal("0", g.ballsLabel.text);
		Assert.Equal("(1.00, 1.00, 1.00)", g.star.transform.localScale.ToString());
	}

	[Fact]
	public void PauseStopsMovementAndShootingAndResumeIsRefusedOnceTheBallsAreGone()
	{
		main g = Play("load game", "frames 240", "press pauseGame", "frames 60");
		float z = g.transform.position.z;
		Assert.True(g.gamePaused && !g.shotActive && g.pausePanel.alpha == 1);
		Run("frames 10");
		// Ten paused frames leave z unchanged.
		Assert.Equal(z, g.transform.position.z);
		Run("press resumeGame", "frames 60");
		Assert.True(g.moveActive && g.shotActive && g.pausePanel.alpha == 0 && g.transform.position.z > z);
		// With no balls left, resume leaves the game paused and still.
		Run("set ballNum 0", "press pauseGame", "press resumeGame");
		Assert.True(g.gamePaused && !g.moveActive);
	}

	[Fact]
	public void GameOverAddsTheRunToTheHistoryAndEveryThirdShowsTheInterstitial()
	{
		// A saved history of one run that scored 30; this run's 20 is stored as scores2.
		PlayerPrefs.SetInt("bestArray", 1);
		PlayerPrefs.SetFloat("scores1", 30);
		main g = Play("load game", "set scoreNum 20", "set ballNum 0", "frames 60");
		// 60 frames after the balls run out the game-over panel is still hidden; by frame 160 it
		// shows and "sound lose" has been printed once.
		Assert.Equal(0, g.gameOverPanel.alpha);
		string output = Run("frames 100");
		Assert.Equal(1, g.gameOverPanel.alpha);
		Assert.Single(output.Split('\n'), line => line == "sound lose");
		Assert.Equal(20, PlayerPrefs.GetFloat("scores2"));
		Assert.Equal("bEST :30", g.eniyi.text);
		Assert.DoesNotContain("interstitial shown", output);
		// The second game over shows no interstitial; the third shows one and saves its counter
		// back to 0.
		Assert.DoesNotContain("interstitial shown", Run("load game", "set ballNum 0", "frames 120"));
		Assert.Contains("ad: interstitial shown", Run("load game", "set ballNum 0", "frames 120"));
		Assert.Equal(0, PlayerPrefs.GetInt("reklamGosterimi"));
	}

	[Theory]
	[InlineData("resGame", "load level game")]
	[InlineData("mainMenu", "load level mainMenu")]
	[InlineData("resTutorial", "load level Tutorial")]
	[InlineData("exitGame", "quit")]
	public void GameOverAndPauseButtons(string button, string printed)
	{
		// Matching the newline requires the whole printed line, so a longer level name would not
		// pass.
		Assert.Contains(printed + "\n", Run("load game", "press " + button));
	}
}
