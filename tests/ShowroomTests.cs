/*
 * Drives the showroom's mainSystem by clicking screen points and checks the car index, slide
 * position, colour texture, light and lock flags, the sound lines it prints and the textures GUI
 * draws. Click gives each click one frame to be handled before the next click. Drawn runs one
 * frame and lists what GUI drew in it. Texture and sound names follow the current car index, as in
 * "car 3 green".
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Click points from the bottom left of the 1080 x 1920 screen: each at its button's centre.</summary>
public class ShowroomTests : SceneTest
{
	/// <summary>
	/// Nowhere, at the origin, lies on no button.
	/// </summary>
	const string Red = "1020 480", Green = "1020 300", Blue = "1020 120", Up = "60 480", Down = "60 300",
		Nowhere = "0 0", Gas = "540 450", Lock = "270 270", Engine = "540 270", ShortLights = "270 90", Horn = "540 90", LongLights = "810 90";

	mainSystem Click(params string[] points)
	{
		foreach (string point in points)
			Run("click " + point, "frames 1");
		return Scene<mainSystem>();
	}

	string Drawn()
	{
		// The extra frame makes GUI.drawn hold that frame's draws.
		Run("frames 1");
		return string.Join(", ", GUI.drawn.Select(t => t.name));
	}

	[Fact]
	public void ColourButtonsPutThatColourOfTheCurrentCarIntoCarTexture()
	{
		Run("load showroom", "set indis 3");
		Assert.Equal("car 3 green", Click(Green, Nowhere).carTexture.name);
		Assert.Equal("car 3 blue", Click(Blue, Nowhere).carTexture.name);
		Assert.Equal("car 3 red", Click(Red, Nowhere).carTexture.name);
	}

	[Fact]
	public void ArrowsChangeTheCarWithinZeroToSixSlidingItInWithRedAndLightsOff()
	{
		Run("load showroom");
		// Down at index 0 leaves indis and pos at 0, so 0 is the lower bound.
		mainSystem s = Click(Down);
		Assert.True(s.indis == 0 && s.pos == 0);
		Run("set farKisa true");
		Click(Green, Up);
		// Up resets the colour to red and turns the short lights off; the new car starts
		// off-screen, above 400.
		Assert.True(s.indis == 1 && s.pos > 400 && s.redd && !s.yesil && !s.farKisa);
		Run("frames 120");
		// Within 120 frames it slides in to under 1.
		Assert.True(s.pos < 1 && s.carTexture.name == "car 1 red");
		Click(Down);
		// Going down, the car slides in from the negative side.
		Assert.True(s.indis == 0 && s.pos < -400);
		// Seven Ups from index 0 stop at 6.
		Click(Up, Up, Up, Up, Up, Up, Up);
		Assert.Equal(6, s.indis);
	}

	[Fact]
	public void GasEngineAndHornPlayTheCurrentCarsClips()
	{
		Run("load showroom", "set indis 2");
		string output = Run("click " + Gas, "frames 1", "click " + Engine, "frames 1", "click " + Horn, "frames 1");
		Assert.Equal("sound car 2 gas\nsound car 2 engine\nsound car 2 horn\n", output);
	}

	[Fact]
	public void LockButtonFlipsLockedSwapsTheIconAndPlaysTheLockSound()
	{
		Run("load showroom");
		string output = Run("click " + Lock, "frames 1");
		Assert.True(Scene<mainSystem>().locked);
		Assert.Equal("sound car 0 lock\n", output);
		Assert.Contains("iconkilitKapali", Drawn());
		Click(Lock);
		Assert.False(Scene<mainSystem>().locked);
		Assert.Contains("iconkilitAcik", Drawn());
	}

	[Fact]
	public void HeadlightButtonsFlipTheirLightTurnTheOtherOffAndDrawTheOverlay()
	{
		Run("load showroom");
		string output = Run("click " + ShortLights, "frames 1");
		mainSystem s = Scene<mainSystem>();
		Assert.Equal("sound light switch\n", output);
		// Each headlight button turns the other one off; pressing long twice leaves both lights
		// off.
		Assert.True(s.farKisa && !s.farUzun);
		Assert.Contains("car 0 short lights", Drawn());
		Click(LongLights);
		Assert.True(s.farUzun && !s.farKisa);
		Assert.DoesNotContain("short lights", Drawn());
		Click(LongLights);
		Assert.False(s.farUzun || s.farKisa);
		Assert.DoesNotContain("lights", Drawn());
	}
}
