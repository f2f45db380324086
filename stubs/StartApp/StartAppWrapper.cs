// Stand-in for the StartApp ad SDK, an ad service: a plain stand-in that shows nothing. It logs the
// start, the splash and each interstitial it would load or show, and counts the interstitials shown.
using UnityEngine;

namespace StartApp
{
	public static class StartAppWrapper
	{
		/// <summary>Interstitials shown since the process started.</summary>
		public static int AdsShown;

		public static void init() { Debug.Log("StartApp: initialised"); }

		public static void showSplash() { Debug.Log("StartApp: splash ad shown"); }

		public static void loadAd() { Debug.Log("StartApp: interstitial loaded"); }

		public static void showAd()
		{
			AdsShown++;
			Debug.Log("StartApp: interstitial shown");
		}
	}
}
