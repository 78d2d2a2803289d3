using UnityEngine;
using Xunit;

public class GameTests : SceneTest
{
	[Fact]
	public void CourseAddsTenOpeningSectionsThenOneEachTimeLevelCreateTimeRunsOut()
	{
		PlayerPrefs.SetInt("tutorialEnabled", 1);
		Run("load game", "frames 11");
		main g = Scene<main>();
		Assert.Equal(10, g.levelCounter);
		Assert.Equal(300f, g.curLevel.transform.position.z);
		Run("frames 360");
		Assert.Equal(11, g.levelCounter);
		Assert.Equal(330f, g.curLevel.transform.position.z);
		Run("set levelCounter 173", "frames 360");
		Assert.Equal(361.8f, g.curLevel.transform.position.z, 3);
		Assert.Matches("levelPrefab 1[34] ", g.curLevel.name);
		Run("load tutorial", "frames 400");
		Assert.Equal(0, Scene<main>().levelCounter);
	}

	[Fact]
	public void MusicAndSoundButtonsSaveTheKeysTheScenesReadAndSwitchTheSources()
	{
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
}
