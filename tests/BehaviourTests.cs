using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BehaviourTests
{
	static void Frames(GameObject o, int n)
	{
		Time.deltaTime = 1 / 60f;
		for (int i = 0; i < n; i++)
			if (!o.destroyed)
				o.SendMessage("Update");
	}

	[Fact]
	public void RotationTurnsByRotTimesSpeedDegreesASecond()
	{
		rotation r = new GameObject("rotation").AddComponent<rotation>();
		r.rot = new Vector3(0, 1, 0);
		r.speed = 90;
		Frames(r.gameObject, 60);
		Quaternion q = r.transform.rotation, expected = Quaternion.Euler(0, 90, 0);
		Assert.Equal(expected.y, q.y, 3);
		Assert.Equal(expected.w, q.w, 3);
	}

	[Fact]
	public void ScoreUpRisesGrowsFadesAndIsDestroyedOnceTransparent()
	{
		scoreUp s = new GameObject("scoreUp").AddComponent<scoreUp>();
		s.gameObject.AddComponent<Renderer>();
		Frames(s.gameObject, 60);
		Assert.Equal(0.5f, s.transform.position.y, 3);
		Assert.True(s.transform.localScale.x > 1.19f);
		Assert.Equal(0.6f, s.GetComponent<Renderer>().material.color.a, 3);
		Assert.False(s.gameObject.destroyed);
		Frames(s.gameObject, 92);
		Assert.True(s.gameObject.destroyed);
	}
}
