using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game scene afresh, as a new run of the game would, and ends with the log free
/// of errors and exceptions.
/// </summary>
public abstract class GameTest : IDisposable
{
	static GameTest() { Scenes.Register(); }

	protected GameTest()
	{
		Host.Reset();
		// Statics outlive a scene; the game clears these when a mission is left, a test may not.
		SceneManager.setMission(0);
		Hit_civilian._missionfailed = 0;
		Hit_Head._headShot = Hit_Head._bossKillsHead = Hit_Body._bodyShot = Hit_Leg._legShot = 0;
		Siren_Alarm._alarmActivated = Siren_Alarm._oneTimePlay = 0;
		Enemy.state = Enemy_Stand._instantiateEnemy = Boss_run._missionNineEnd = 0;
		OptionsController._optionsSoundON = true;
		Host.LoadScene("Shooting_scene");
		Host.Step(Game.FrameTime);
	}

	public virtual void Dispose()
	{
		Assert.DoesNotContain(Host.Log, line => line.Contains("Exception") || line.StartsWith("Error"));
	}

	protected static void Click(params string[] buttons)
	{
		foreach (string button in buttons)
			Assert.DoesNotContain(Game.Run("click " + button), line => line.StartsWith("No active button"));
	}

	protected static void Wait(float seconds) { Game.Wait(seconds); }

	protected static void Shoot(string tag, string part)
	{
		Assert.True(Game.Aim(tag, part), "nothing tagged " + tag);
		Click("FireBtn");
	}

	protected static bool Shown(string name) { return GameObject.Find(name) != null; }

	protected static string Text(string name) { return GameObject.Find(name).GetComponent<UILabel>().text; }

	/// <summary>The units with that tag, without their hit parts.</summary>
	protected static GameObject[] Units(string tag)
	{
		return GameObject.FindGameObjectsWithTag(tag).Where(u => u.transform.parent == null || u.transform.parent.tag != tag).ToArray();
	}

	protected static int Coins { get { return Soomla.Store.StoreInventory.GetItemBalance("currency_weapon"); } }

	/// <summary>A player back for another run, who has reached the mission and owns and equips gun2.</summary>
	protected static void ReturningPlayerWithGun2(int missionReached)
	{
		PlayerPrefs.SetInt("RUN", 1);
		PlayerPrefs.SetInt("MISSION", missionReached);
		new WeaponFeatures().setWeaponPrefs();
		Soomla.Store.StoreInventory.GiveItem("gun1", 1);
		Soomla.Store.StoreInventory.GiveItem("gun2", 1);
		Soomla.Store.StoreInventory.EquipVirtualGood("gun2");
	}

	/// <summary>A shot at a wall that the mission shows.</summary>
	protected static void Miss() { Shoot(Shown("Base") ? "Base" : "Base3", null); }

	/// <summary>From the menu to the mission's start, then past the start wait.</summary>
	protected static void StartMission(int mission)
	{
		Click("PlayBtn", "MissionsBtn", "Level" + mission + "Btn", "StartBtn");
		Wait(2.5f);
	}
}
