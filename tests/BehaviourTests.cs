/*
 * Drives the rotation and scoreUp scenes with host command lines and checks their transforms after
 * counted 1/60 s frames; tests run one at a time because the host and engine keep static state.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BehaviourTests : SceneTest
{
	[Fact]
	public void RotationTurnsByRotTimesSpeedDegreesASecond()
	{
		// 60 frames of 1/60 s at 90 degrees a second about y make a quarter turn.
		Run("load rotation", "set rot 0 1 0", "set speed 90", "frames 60");
		Quaternion q = Scene<rotation>().transform.rotation, expected = Quaternion.Euler(0, 90, 0);
		Assert.Equal(expected.y, q.y, 3);
		Assert.Equal(expected.w, q.w, 3);
	}

	[Fact]
	public void ScoreUpRisesGrowsFadesAndIsDestroyedOnceTransparent()
	{
		Run("load scoreUp", "frames 60");
		scoreUp s = Scene<scoreUp>();
		Assert.Equal(0.5f, s.transform.position.y, 3);
		Assert.True(s.transform.localScale.x > 1.19f);
		Assert.Equal(0.6f, s.GetComponent<Renderer>().material.color.a, 3);
		Assert.False(s.gameObject.destroyed);
		Assert.Contains("destroyed = True", Run("frames 92", "show"));
	}
}
