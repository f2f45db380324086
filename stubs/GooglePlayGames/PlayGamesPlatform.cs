// Stand-in for the Google Play Games plug-in, a sign-in and games service: a plain stand-in with no
// network. It signs in when asked, remembers the achievements unlocked and incremented, answers
// ReportScore true only while signed in, logs where a leaderboard or achievements screen would open,
// and becomes Social.Active when activated.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		static readonly PlayGamesPlatform instance = new PlayGamesPlatform();
		bool signedIn;

		public readonly HashSet<string> UnlockedAchievements = new HashSet<string>();
		public readonly Dictionary<string, int> IncrementedAchievements = new Dictionary<string, int>();

		public static PlayGamesPlatform Instance { get { return instance; } }

		public static PlayGamesPlatform Activate()
		{
			Social.Active = instance;
			return instance;
		}

		public void Authenticate(Action<bool> callback)
		{
			signedIn = true;
			Debug.Log("Play Games: signed in");
			callback(true);
		}

		public bool IsAuthenticated() { return signedIn; }

		public void SignOut()
		{
			signedIn = false;
			Debug.Log("Play Games: signed out");
		}

		public void ReportProgress(string achievementId, double progress, Action<bool> callback)
		{
			if (progress >= 100.0)
				UnlockedAchievements.Add(achievementId);
			callback(true);
		}

		public void IncrementAchievement(string achievementId, int steps, Action<bool> callback)
		{
			int done;
			IncrementedAchievements.TryGetValue(achievementId, out done);
			IncrementedAchievements[achievementId] = done + steps;
			callback(true);
		}

		public void ReportScore(long score, string board, Action<bool> callback) { callback(signedIn); }

		public void ShowAchievementsUI() { Debug.Log("Play Games: achievements screen opened"); }

		public void ShowLeaderboardUI(string leaderboardId) { Debug.Log("Play Games: leaderboard " + leaderboardId + " opened"); }
	}
}
