// Stand-in for the ad plug-in: no network and no ads, each call prints what a player would see,
// in a line that starts with "ad:". Hiding a banner that is not shown changes nothing, so it prints nothing.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class UM_AdManager
{
	static int lastBanner;
	static readonly HashSet<int> shown = new HashSet<int>();

	public static void Init() { Console.WriteLine("ad: init"); }

	public static int CreateAdBanner(TextAnchor anchor)
	{
		Console.WriteLine("ad: banner " + ++lastBanner + " created at " + anchor);
		return lastBanner;
	}

	public static void ShowBanner(int id)
	{
		shown.Add(id);
		Console.WriteLine("ad: banner " + id + " shown");
	}

	public static void HideBanner(int id)
	{
		if (shown.Remove(id))
			Console.WriteLine("ad: banner " + id + " hidden");
	}

	public static void LoadInterstitialAd() { Console.WriteLine("ad: interstitial loaded"); }
	public static void ShowInterstitialAd() { Console.WriteLine("ad: interstitial shown"); }
	public static void StartInterstitialAd() { Console.WriteLine("ad: interstitial loaded and shown"); }
}
