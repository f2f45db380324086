// The device's part: the frame loop on a fixed step and the typed commands that stand for touches,
// keys and the player's aim. Each command is followed by one frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Game
{
	public const float FrameTime = 0.02f;

	/// <summary>Runs one command line and returns what it printed and what the game logged.</summary>
	public static List<string> Run(string line)
	{
		int logged = Host.Log.Count;
		List<string> output = new List<string>();
		string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		string argument = words.Length > 1 ? words[1].Trim() : "";
		switch (words.Length > 0 ? words[0] : "")
		{
			case "click":
				if (!Click(argument))
					output.Add("No active button named " + argument);
				break;
			case "send":
				string[] target = argument.Split(' ');
				GameObject receiver = GameObject.Find(target[0]);
				if (receiver == null || target.Length < 2)
					output.Add("No active object named " + target[0]);
				else
					receiver.SendMessage(target[1]);
				break;
			case "key":
				KeyCode key;
				if (Enum.TryParse(argument, out key))
					Host.PressKey(key);
				else
					output.Add("Unknown key " + argument);
				break;
			case "aim":
				string[] aim = argument.Split(' ');
				if (!Aim(aim[0], aim.Length > 1 ? aim[1] : null))
					output.Add("Nothing to aim at: " + argument);
				break;
			case "fire":
				if (!Click("FireBtn"))
					output.Add("The fire button is not on screen");
				break;
			case "wait":
				float seconds;
				if (float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
					Wait(seconds - FrameTime);
				else
					output.Add("wait SECONDS");
				break;
			case "show":
				output.AddRange(Show());
				break;
			default:
				output.Add("Commands: click NAME, send OBJECT METHOD, key KEYCODE, aim TAG [PART], fire, wait SECONDS, show, quit");
				return output;
		}
		Host.Step(FrameTime);
		output.AddRange(Host.Log.GetRange(logged, Host.Log.Count - logged));
		return output;
	}

	/// <summary>Presses the active button of that name, as a touch on it would.</summary>
	public static bool Click(string name)
	{
		GameObject button = GameObject.Find(name);
		if (button == null || button.GetComponent<UIButton>() == null)
			return false;
		button.SendMessage("OnClick");
		return true;
	}

	/// <summary>Turns the player's gun to the first active object with that tag, or its child part.</summary>
	public static bool Aim(string tag, string part)
	{
		GameObject player = GameObject.FindWithTag("Player");
		GameObject target = GameObject.FindWithTag(tag);
		Transform aimed = target == null || part == null ? (target != null ? target.transform : null) : Child(target.transform, part);
		if (player == null || aimed == null)
			return false;
		Collider shape = aimed.GetComponentInChildren<Collider>();
		player.GetComponentInChildren<Gun>().transform.LookAt(shape != null ? shape.bounds.center : aimed.position);
		return true;
	}

	static Transform Child(Transform parent, string name)
	{
		for (int i = 0; i < parent.childCount; i++)
		{
			Transform child = parent.GetChild(i);
			Transform found = child.name == name ? child : Child(child, name);
			if (found != null)
				return found;
		}
		return null;
	}

	/// <summary>Runs the frame loop for that many seconds of real time.</summary>
	public static void Wait(float seconds)
	{
		for (float run = 0f; run < seconds - FrameTime / 2; run += FrameTime)
			Host.Step(FrameTime);
	}

	/// <summary>The screen: active screens, every active label and bar, the coins and the tagged units.</summary>
	public static List<string> Show()
	{
		List<string> lines = new List<string>();
		lines.Add(string.Format(CultureInfo.InvariantCulture, "Scene {0}, game time {1:F1} s", Application.loadedLevelName, Time.time));
		List<string> screens = new List<string>();
		foreach (string screen in Scenes.Screens)
			if (GameObject.Find(screen) != null)
				screens.Add(screen);
		lines.Add("Screens: " + string.Join(", ", screens));
		foreach (UILabel label in UnityEngine.Object.FindObjectsOfType(typeof(UILabel)))
			if (label.enabled)
				lines.Add("  " + Path(label.transform) + ": " + label.text.Replace("\n", " "));
		foreach (UIProgressBar bar in UnityEngine.Object.FindObjectsOfType(typeof(UIProgressBar)))
			if (bar.enabled)
				lines.Add(string.Format(CultureInfo.InvariantCulture, "  {0}: {1:F2}", Path(bar.transform), bar.value));
		if (Soomla.Store.StoreInfo.Currencies.Count > 0)
			lines.Add("Coins: " + Soomla.Store.StoreInventory.GetItemBalance("currency_weapon"));
		foreach (string tag in new[] { "Player", "Enemy", "Boss", "Civilian", "ArmyTruck", "BossCar", "WalkingPoint" })
			foreach (GameObject unit in GameObject.FindGameObjectsWithTag(tag))
				if (unit.transform.parent == null || unit.transform.parent.tag != unit.tag)
					lines.Add("  " + tag + " " + unit.name + " at " + unit.transform.position);
		return lines;
	}

	static string Path(Transform t) { return t.parent == null ? t.name : Path(t.parent) + "/" + t.name; }
}
