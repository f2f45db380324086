// Stand-in for the Vungle video-ad SDK, an ad service: a plain stand-in. Every ad it is asked to play
// is a fixed-length video watched to its end: it raises onAdStartedEvent, then onAdViewedEvent with
// the whole length watched.
using System;
using UnityEngine;

public static class Vungle
{
	public static event Action onAdStartedEvent;
	public static event Action<double, double> onAdViewedEvent;

	internal static void Play()
	{
		const double length = 15.0;
		Debug.Log("Vungle: video ad played");
		if (onAdStartedEvent != null)
			onAdStartedEvent();
		if (onAdViewedEvent != null)
			onAdViewedEvent(length, length);
	}
}

public static class VungleAndroid
{
	public static void init(string appId) { }

	public static void playAd(bool incentivized, string user) { Vungle.Play(); }

	public static void playAdEx(bool incentivized, int orientation, bool large, string user, string alertTitle, string alertText, string alertClose, string alertContinue)
	{
		Vungle.Play();
	}

	public static void setSoundEnabled(bool isEnabled) { }
}
