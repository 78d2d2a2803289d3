/*
 * Drives the mainMenu scene through the host's "load", "frames" and "press" commands, then checks
 * its fields, the saved PlayerPrefs and the ad and load lines it prints. The base class clears
 * PlayerPrefs once per test, so values saved by one Run are still there for the next Run in the
 * same test. That is how settings saved by one load are seen by the next. Run returns only what
 * its own commands print, so each output check covers just those commands.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void MenuOpensWithSavedSettingsTheBestScoreOfTheHistoryAndABanner()
	{
		string output = Run("load mainMenu");
		mainMenu m = Scene<mainMenu>();
		// With PlayerPrefs cleared, language, music and sound all start off, and the music source
		// starts disabled.
		Assert.False(m.lang || m.musicActive || m.soundActive || m.soundsSource.enabled);
		Assert.Equal("Your Best Score", m.bestScoreText.text);
		Assert.Contains("ad: banner " + m.bannerId + " shown", output);
		// The banner id that was shown is also saved under "banid".
		Assert.Equal(m.bannerId, PlayerPrefs.GetInt("banid"));
		// These values are read on the next load, because PlayerPrefs is not cleared between Run
		// calls within one test.
		PlayerPrefs.SetInt("langueSave", 1);
		PlayerPrefs.SetInt("musicSave", 1);
		PlayerPrefs.SetInt("soundActive", 1);
		// The best score is the highest "scores" entry: 40 beats 12, so the menu should show "40".
		PlayerPrefs.SetFloat("scores1", 40);
		PlayerPrefs.SetFloat("scores2", 12);
		Run("load mainMenu");
		m = Scene<mainMenu>();
		// A saved "langueSave" of 1 selects the Turkish text.
		Assert.Equal("En iyi skorunuz", m.bestScoreText.text);
		Assert.True(m.musicCheck.isChecked && m.soundsSource.enabled && m.GetComponent<AudioSource>().enabled);
		Assert.Equal("40", m.bestScoreNumber.text);
	}

	[Fact]
	public void BackdropPlacesARoadSegmentEveryCreateTimeWhileTheCameraDriftsAndRolls()
	{
		// After 61 frames the segment sits at z 30, and after 122 frames at z 60, which is one
		// 30-unit step per create interval.
		Run("load mainMenu", "frames 61");
		mainMenu m = Scene<mainMenu>();
		Assert.Equal(30f, m.curLevel.transform.position.z);
		// The camera has moved forward past z 5 and rolled, with its quaternion z above 0.08.
		Assert.True(m.transform.position.z > 5 && m.transform.rotation.z > 0.08f);
		Assert.True(m.logo.alpha > 0.5f && m.playpanel.alpha == 1);
		Run("frames 61");
		Assert.Equal(60f, m.curLevel.transform.position.z);
	}

	[Fact]
	public void PlayFadesTheMenuThenHidesTheBannerAndLoadsTheGame()
	{
		Run("load mainMenu", "frames 60", "press play", "frames 30");
		mainMenu m = Scene<mainMenu>();
		// Thirty frames after play, the panel has faded below 0.3 and speed is still under 3.1;
		// the scene does not load until the next 31 frames.
		Assert.True(m.playpanel.alpha < 0.3f && m.speed < 3.1f);
		string output = Run("frames 31");
		// The banner is hidden before the game level is loaded.
		Assert.Contains("ad: banner " + m.bannerId + " hidden\nload level game\n", output);
		Assert.IsType<main>(Host.controller);
	}

	[Fact]
	public void TutorialLoadsTheTutorialSceneAfterTheWait()
	{
		// Fifty-nine frames are too few for the load; two more frames bring it in.
		Assert.DoesNotContain("load level", Run("load mainMenu", "press tutorial", "frames 59"));
		Assert.Contains("load level tutorial", Run("frames 2"));
		Assert.True(Scene<main>().tutorial);
	}

	[Theory]
	[InlineData("settings", "settingsMenu")]
	[InlineData("creditsMessage", "creditsMenu")]
	public void AnOverlayFadesInOverTheMenuAndCloseBringsTheMenuBack(string button, string overlay)
	{
		Run("load mainMenu", "frames 60", "press " + button, "frames 61");
		mainMenu m = Scene<mainMenu>();
		// Reflection reads the overlay by field name, so each InlineData name must match a public
		// UIPanel field of mainMenu.
		UIPanel panel = (UIPanel)typeof(mainMenu).GetField(overlay).GetValue(m);
		// While an overlay is open, the menu's button colliders are switched off; index 4 is on
		// again after closing.
		Assert.True(m.playpanel.alpha == 0 && panel.alpha > 0.99f && !m.buttonColliders[0].GetComponent<Collider>().enabled);
		Run("press closeActive", "frames 60");
		Assert.True(m.playpanel.alpha == 1 && panel.alpha == 0 && m.buttonColliders[4].GetComponent<Collider>().enabled);
	}

	[Fact]
	public void LanguageButtonSwitchesBetweenTurkishAndEnglish()
	{
		// From the default language, one press switches to Turkish and saves 1; a second press
		// returns to English and saves 0.
		Run("load mainMenu", "press langueSelecting");
		mainMenu m = Scene<mainMenu>();
		Assert.True(m.flagSpriteTR.enabled && !m.flagSpriteEN.enabled);
		Assert.Equal("Türkçe", m.langueTextSettings.text);
		Assert.Equal(1, PlayerPrefs.GetInt("langueSave"));
		Run("press langueSelecting");
		Assert.Equal("- Settings -", m.settingsBar.text);
		Assert.Equal(0, PlayerPrefs.GetInt("langueSave"));
	}

	[Fact]
	public void MusicButtonSavesAndSwitchesTheMusicSource()
	{
		Run("load mainMenu", "press music");
		mainMenu m = Scene<mainMenu>();
		Assert.True(PlayerPrefs.GetInt("musicSave") == 1 && m.soundsSource.enabled);
		Run("press music");
		Assert.False(PlayerPrefs.GetInt("musicSave") == 1 || m.soundsSource.enabled);
	}

	[Fact]
	public void SoundsButtonSavesAndSwitchesTheMenusOwnSource()
	{
		Run("load mainMenu", "press sounds");
		AudioSource own = Scene<mainMenu>().GetComponent<AudioSource>();
		Assert.True(PlayerPrefs.GetInt("soundActive") == 1 && own.enabled);
		Run("press sounds");
		Assert.False(PlayerPrefs.GetInt("soundActive") == 1 || own.enabled);
	}

	[Fact]
	public void EveryFourthMenuVisitShowsTheInterstitialAndResetsTheCount()
	{
		for (int visit = 1; visit <= 3; visit++)
		{
			// Each of the first three loads raises "anaMenuReklam" by one and shows no
			// interstitial.
			Assert.DoesNotContain("interstitial", Run("load mainMenu", "frames 3"));
			Assert.Equal(visit, PlayerPrefs.GetInt("anaMenuReklam"));
		}
		// The fourth load shows the interstitial and sets the count back to 0.
		Assert.Contains("ad: interstitial loaded and shown", Run("load mainMenu", "frames 3"));
		Assert.Equal(0, PlayerPrefs.GetInt("anaMenuReklam"));
	}

	[Fact]
	public void OtherGameButtonOpensTheStorePage()
	{
		Assert.Contains("open url market://", Run("load mainMenu", "press gokart"));
	}
}
