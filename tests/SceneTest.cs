using System;
using System.IO;
using UnityEngine;

/// <summary>Each test drives the start's commands with PlayerPrefs cleared, and reads what they print.</summary>
public abstract class SceneTest
{
	readonly StringWriter output = new StringWriter();

	protected SceneTest()
	{
		PlayerPrefs.DeleteAll();
		Console.SetOut(output);
	}

	protected string Run(params string[] lines)
	{
		output.GetStringBuilder().Clear();
		foreach (string line in lines)
			Host.Run(line);
		return output.ToString();
	}

	protected static T Scene<T>() where T : MonoBehaviour
	{
		return (T)Host.controller;
	}
}
