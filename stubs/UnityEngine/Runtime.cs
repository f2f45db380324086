// Stand-in for the Unity engine (UnityEngine): the runtime services the scripts call. The game clock
// (Time, scaled by timeScale), keys (Input), PlayerPrefs kept in memory, Screen, Debug (the log the
// host prints), Application (scene loading over a few frames, OpenURL logged), Random, and Social
// reporting to the active social platform.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1f;
		public static int frameCount;
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> pending = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key) { return held.Contains(key); }

		/// <summary>True in the frame the key went down; the host presses keys for one frame.</summary>
		public static bool GetKeyDown(KeyCode key) { return held.Contains(key); }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static float GetFloat(string key) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : 0f; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static bool lockCursor;
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Log.Add(message == null ? "Null" : message.ToString()); }

		public static void LogError(object message) { Host.Log.Add("Error: " + message); }

		public static void LogException(Exception exception)
		{
			string at = exception.TargetSite != null ? " (at " + exception.TargetSite.DeclaringType.Name + "." + exception.TargetSite.Name + ")" : "";
			Host.Log.Add(exception.GetType().Name + ": " + exception.Message + at);
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone;
		public float progress;
	}

	public static class Application
	{
		public static string loadedLevelName = "";

		/// <summary>Loads the scene the host registered under that name over a few frames.</summary>
		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			Engine.loading = new AsyncOperation();
			Engine.loadingName = levelName;
			return Engine.loading;
		}

		public static void OpenURL(string url) { Debug.Log("Open URL: " + url); }
	}

	public static class Random
	{
		static System.Random generator = new System.Random(0);

		public static int seed { set { generator = new System.Random(value); } }

		/// <summary>The upper bound is excluded, as Unity's int overload does.</summary>
		public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }

		public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
	}

	public static class Social
	{
		/// <summary>The platform that receives reports; a games-services plug-in sets it when activated.</summary>
		public static SocialPlatforms.ISocialPlatform Active;

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			if (Active == null)
				callback(false);
			else
				Active.ReportScore(score, board, callback);
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform
	{
		void ReportScore(long score, string board, Action<bool> callback);
	}
}

namespace UnityEngine.UI
{
	/// <summary>Unity's uGUI namespace: SplashScreenScript imports it and uses none of its types.</summary>
	internal static class Namespace { }
}
