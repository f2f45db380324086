/*
 * Pins down the numbers behind the jobs: kill counts and rewards, time and health limits, damage
 * per hit part, upgrade prices and stat thresholds, spawns per mission and the store's answers.
 * Theories feed one row per mission. ReturningPlayerWithGun2 saves the reached mission, seeds the
 * weapon prefs, gives both guns and equips gun2, so later missions can start. StartMission adds
 * the 2.5-second start wait, so every wait after it counts from that wait's end.
 */
using System.Linq;
using GooglePlayGames;
using Soomla.Store;
using StartApp;
using UnityEngine;
using Xunit;

/// <summary>ScoreManager's win and fail rules, the rewards, the rating prompt and leaving to the next mission.</summary>
public class OutcomeRules : GameTest
{
	/// <summary>
	/// Each row gives mission, kills needed and reward label. One kill short, 4 s on, the mission
	/// is not complete; the last kill completes it, shows the mission number times 10,000 (mission
	/// 3 pays 30,000) and saves MISSION as that mission.
	/// </summary>
	[Theory]
	[InlineData(3, 4, "30,000")]
	[InlineData(5, 5, "50,000")]
	[InlineData(8, 5, "80,000")]
	public void AMissionIsWonAtItsKillCountAndPaysTheNextReward(int mission, int kills, string reward)
	{
		ReturningPlayerWithGun2(mission - 1);
		StartMission(mission);
		for (int kill = 1; kill < kills; kill++)
			Shoot("Enemy", "Head");
		Wait(4f);
		Assert.False(Shown("UI_MissionComplete"));
		Shoot("Enemy", "Head");
		Wait(4f);
		Assert.True(Shown("UI_MissionComplete"));
		Assert.Equal(reward, Text("Reward Label"));
		Assert.Equal(mission, PlayerPrefs.GetInt("MISSION"));
	}

	[Fact]
	public void MissionSevenIsWonByKillingTheBossInTheCar()
	{
		// Mission 7's boss rides in BossCar; one head shot ends the mission with the car removed
		// and 70,000 paid.
		ReturningPlayerWithGun2(6);
		StartMission(7);
		Shoot("Boss", "Head");
		Wait(4f);
		Assert.Empty(Units("BossCar"));
		Assert.True(Shown("UI_MissionComplete"));
		Assert.Equal("70,000", Text("Reward Label"));
	}

	[Fact]
	public void MissionNineCountsABossAtTheTwelfthLegOrSixthBodyShot()
	{
		ReturningPlayerWithGun2(8);
		StartMission(9);
		// Leg shots count the boss on the twelfth: eleven leave _bossScore at 0, the twelfth makes
		// it 1.
		for (int shot = 0; shot < 11; shot++)
			Shoot("Boss", "Leg");
		Assert.Equal(0, ScoreManager._bossScore);
		Shoot("Boss", "Leg");
		Assert.Equal(1, ScoreManager._bossScore);
		// Six body shots count the second boss; the spawn flag is set and 0.1 s passes before
		// _bossScore reads 2, and the mission is won 4 s later.
		for (int shot = 0; shot < 6; shot++)
			Shoot("Boss", "Body");
		Enemy_Stand._instantiateEnemy = 1;
		Wait(0.1f);
		Assert.Equal(2, ScoreManager._bossScore);
		Wait(4f);
		Assert.True(Shown("UI_MissionComplete"));
	}

	[Fact]
	public void TheFinalMissionTakesFiveHeadShotsAndUnlocksItsAchievement()
	{
		ReturningPlayerWithGun2(9);
		PlayGamesPlatform.Instance.UnlockedAchievements.Clear();
		StartMission(10);
		// Each Restart from the pause menu must respawn exactly five enemies, checked over three
		// restarts.
		for (int retry = 0; retry < 3; retry++)
		{
			Assert.Equal(5, Units("Enemy").Length);
			Click("PauseBtn", "RestartBtn");
			Wait(2.5f);
		}
		// Five head shots win mission 10, pay 100,000 and unlock the final achievement.
		for (int shot = 0; shot < 5; shot++)
			Shoot("Enemy", "Head");
		Wait(4f);
		Assert.True(Shown("UI_MissionComplete"));
		Assert.Equal("100,000", Text("Reward Label"));
		Assert.Contains("YOUR_FINAL_ACHIEVEMENT_ID", PlayGamesPlatform.Instance.UnlockedAchievements);
	}

	[Fact]
	public void ACivilianKilledScoresNothingAndFailsTheMission()
	{
		StartMission(1);
		// Four shots at a civilian fail the mission with nothing paid and a score of 0.
		for (int shot = 0; shot < 4; shot++)
			Shoot("Civilian", "Person");
		Wait(4f);
		Assert.True(Shown("UI_MissionFailed"));
		Assert.Equal(0, Coins);
		Assert.Equal(0, ScoreManager.Score);
	}

	/// <summary>
	/// Each row gives mission and time limit in seconds. Counting from StartBtn, the first wait
	/// ends 1 s before the limit (mission 6: 2.5 + 12.5 = 15 of 16) and the second 4 s after it
	/// (20). Only then is the failed panel up, with reward 0.
	/// </summary>
	[Theory]
	[InlineData(3, 120f)]
	[InlineData(6, 16f)]
	[InlineData(8, 41f)]
	[InlineData(10, 120f)]
	public void RunningOutOfTimeFailsTheMission(int mission, float timeLimit)
	{
		ReturningPlayerWithGun2(mission - 1);
		StartMission(mission);
		Wait(timeLimit - 3.5f);
		Assert.False(Shown("UI_MissionFailed"));
		Wait(5f);
		Assert.True(Shown("UI_MissionFailed"));
		Assert.Equal("0", Text("Mission Failed Reward Label"));
	}

	[Fact]
	public void RunningOutOfHealthFailsTheMission()
	{
		// After a miss, health runs out between 48 and 53 s later, ending at 0 with the failed
		// panel.
		StartMission(1);
		Miss();
		Wait(48f);
		Assert.False(Shown("UI_MissionFailed"));
		Wait(5f);
		Assert.Equal(0f, Player_Health._currentHealth);
		Assert.True(Shown("UI_MissionFailed"));
	}

	[Fact]
	public void RatingTheGameStopsTheRatePrompt()
	{
		PlayerPrefs.SetInt("MISSION", 1);
		StartMission(2);
		Shoot("Enemy", "Head");
		Shoot("Enemy", "Head");
		Wait(4f);
		// RateUsBtn saves rateUsCheck 1 and opens a URL, logged by Application.OpenURL; after
		// that, a win shows Home and no prompt.
		Click("RateUsBtn");
		Assert.Equal(1, PlayerPrefs.GetInt("rateUsCheck"));
		Assert.Contains(Host.Log, line => line.StartsWith("Open URL: "));
		Assert.True(Shown("Home") && Shown("Next") && !Shown("RateUsScreen"));
		Click("Restart");
		Wait(2.5f);
		Shoot("Enemy", "Head");
		Shoot("Enemy", "Head");
		Wait(4f);
		Assert.True(Shown("UI_MissionComplete") && Shown("Home") && !Shown("RateUsScreen"));
	}

	[Fact]
	public void NextMissionClearsTheFieldAndReturnsToTheMissionList()
	{
		PlayerPrefs.SetInt("MISSION", 1);
		StartMission(2);
		Shoot("Enemy", "Head");
		Shoot("Enemy", "Head");
		Wait(4f);
		// When no_ads is not owned, Next plays a Vungle ad and goes back to the mission list.
		// Civilians, walking points and the mission number are cleared.
		Click("LaterBtn", "Next");
		Assert.Contains("Vungle: video ad played", Host.Log);
		Assert.True(Shown("MissionScreen") && !Shown("UI_MissionComplete"));
		Assert.Empty(Units("Civilian").Concat(Units("WalkingPoint")));
		Assert.Equal(0, SceneManager.getMission());
		// Starting mission 2 again spawns its two enemies and a single walking point, none left
		// over.
		Click("Level2Btn", "StartBtn");
		Wait(2.5f);
		Assert.Equal(2, Units("Enemy").Length);
		Assert.Single(Units("WalkingPoint"));
	}

	[Fact]
	public void RestartAndNextStopTheRunnersOfMissionFour()
	{
		// On mission 4, after Restart and 5.5 s four enemies are up; after Next and 5 s none are,
		// so runners stop spawning once the mission is left.
		ReturningPlayerWithGun2(3);
		StartMission(4);
		KillTenRunners();
		Click("LaterBtn", "Restart");
		Wait(5.5f);
		Assert.Equal(4, Units("Enemy").Length);
		KillTenRunners();
		Click("LaterBtn", "Next");
		Wait(5f);
		Assert.Empty(Units("Enemy"));
	}

	/// <summary>
	/// Ten head shots a second apart, then 3 s more, win mission 4.
	/// </summary>
	static void KillTenRunners()
	{
		for (int kill = 0; kill < 10; kill++)
		{
			Shoot("Enemy", "Head");
			Wait(1f);
		}
		Wait(3f);
		Assert.True(Shown("UI_MissionComplete"));
	}
}

/// <summary>What each hit script and DamageManager do with a bullet.</summary>
public class HitRules : GameTest
{
	[Fact]
	public void ALegShotWoundsByAThirdOfTenAndABodyShotByHalf()
	{
		// A leg shot leaves HP at 97, then a body shot leaves 47, a drop of 50. The second body
		// shot kills, raising the score to 1, and all three bullets count in _hittedBullets.
		StartMission(1);
		DamageManager enemy = Units("Enemy")[0].GetComponent<DamageManager>();
		Shoot("Enemy", "Leg");
		Assert.Equal(97, enemy.HP);
		Assert.Equal(1, Hit_Leg._runAnimation1);
		Shoot("Enemy", "Body");
		Assert.Equal(47, enemy.HP);
		Assert.Equal(1, Hit_Body._runAnimation);
		Assert.Equal(0, ScoreManager.Score);
		Shoot("Enemy", "Body");
		Assert.Equal(1, ScoreManager.Score);
		Assert.Equal(3, DamageManager._hittedBullets);
	}

	[Fact]
	public void AUnitHitTwiceInOneFrameDiesOnce()
	{
		StartMission(1);
		// Both presses go in before the one stepped frame, so two bullets reach the head in one
		// frame; only one kill, one counted bullet and one ragdoll may follow.
		Assert.True(Game.Aim("Enemy", "Head"));
		Game.Click("FireBtn");
		Game.Click("FireBtn");
		Host.Step(Game.FrameTime);
		Assert.Equal(1, ScoreManager.Score);
		Assert.Equal(1, DamageManager._hittedBullets);
		Assert.Single(Object.FindObjectsOfType(typeof(RagdollForce)));
	}

	[Fact]
	public void AWallShotLeavesAHitEffectForThreeSecondsAndCountsAsAMiss()
	{
		StartMission(1);
		// A wall miss leaves a hit effect and a one-shot sound; a second later _missRatio is 1 and
		// _accuracy 0, and by 3.5 s the effect is gone.
		Miss();
		Assert.True(Shown("HitEffect(Clone)") && Shown("One shot audio"));
		Wait(1f);
		Assert.Equal(1, ScoreManager._missRatio);
		Assert.Equal(0, ScoreManager._accuracy);
		Wait(2.5f);
		Assert.False(Shown("HitEffect(Clone)"));
	}
}

/// <summary>WeaponController's upgrade chains and MissionScreenController's weapon checks.</summary>
public class WeaponRules : GameTest
{
	[Fact]
	public void APartCostsItsShownPriceAndAddsItsStepToTheSavedStatsUntilGun1ReachesMissionSeven()
	{
		// Selecting a part previews its step: the scope shows accuracy 0.3, the body 0.4.
		Click("PlayBtn");
		UISlider accuracy = GameObject.Find("AccuracyBar").GetComponent<UISlider>();
		Click("BodyBtn", "ScopeBtn");
		Assert.Equal(0.3f, accuracy.value, 3);
		Click("BodyBtn");
		Assert.Equal(0.4f, accuracy.value, 3);
		// 25000 pays the first two ammo steps, 5000 and 10000, leaving 10000, short of the third
		// step's shown 15000, so that buy fails.
		StoreInventory.GiveItem("currency_weapon", 5000 + 10000 + 10000);
		Click("AmmoBtn", "BuyBtn", "AmmoBtn", "BuyBtn", "AmmoBtn");
		Assert.Equal("15000", Text("CoinLabel"));
		Click("BuyBtn");
		Assert.Equal("Don't Have Enough Coins To Do The Upgrade.", Text("MsgLabel"));
		Assert.True(Shown("VideoLine"));
		Click("CloseBtn");
		// The 10000 left plus this gift is 204000, exactly the steps listed: ammo 15000, scope
		// 44000, muzzle 70000, body 75000.
		StoreInventory.GiveItem("currency_weapon", 5000 + 44000 + 70000 + 75000);
		foreach (string step in new[] { "Ammo 15000", "Scope 5000", "Scope 9000", "Scope 13000", "Scope 17000",
			"Muzzle 7000", "Muzzle 14000", "Muzzle 21000", "Muzzle 28000", "Body 30000", "Body 45000" })
		{
			Click(step.Split(' ')[0] + "Btn");
			Assert.Equal(step.Split(' ')[1], Text("CoinLabel"));
			Click("BuyBtn");
		}
		// Every gun1 part then reads Maxed Out!! and the balance is exactly 0.
		foreach (string part in new[] { "AmmoBtn", "ScopeBtn", "MuzzleBtn", "BodyBtn" })
		{
			Click(part);
			Assert.Equal("Maxed Out!!", Text("CoinLabel"));
		}
		Assert.Equal(0, Coins);

		// Gun2 has its own chain: after one muzzle buy the next costs 30000, a body buy saves
		// STABILITY2 0.5, and the muzzle preview shows stability 0.6.
		StoreInventory.GiveItem("gun2", 1);
		StoreInventory.GiveItem("currency_weapon", 15000 + 30000 + 25000);
		Click("Gun2Btn", "EquipGun2Btn", "MuzzleBtn", "BuyBtn", "MuzzleBtn");
		Assert.Equal("30000", Text("CoinLabel"));
		Click("BodyBtn", "BuyBtn");
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("STABILITY2"), 3);
		Click("BodyBtn", "MuzzleBtn");
		Assert.Equal(0.6f, GameObject.Find("StabilityBar").GetComponent<UISlider>().value, 3);
		// Switching to the maxed gun1 disables BuyBtn and shows 0 as price.
		Click("ScopeBtn", "Gun1Btn");
		Assert.False(GameObject.Find("BuyBtn").GetComponent<UIButton>().isEnabled);
		Assert.Equal("0", Text("CoinLabel"));

		// With gun1 maxed and MISSION 6, level 7 starts on gun1.
		PlayerPrefs.SetInt("MISSION", 6);
		Click("EquipGun1Btn", "MissionsBtn", "Level7Btn", "StartBtn");
		Assert.True(Shown("UI_InGame"));
	}

	/// <summary>
	/// Each row gives mission, the gun1 stat checked and the least value allowed. Every stat is 1
	/// except the checked one, 0.01 under its threshold (mission 7: ZOOM1 0.99), which keeps the
	/// mission screen and UpgradeBtn up; at the threshold the mission starts.
	/// </summary>
	[Theory]
	[InlineData(4, "DAMAGE1", 0.3f)]
	[InlineData(5, "CLIP1", 0.6f)]
	[InlineData(6, "STABILITY1", 0.8f)]
	[InlineData(7, "ZOOM1", 1f)]
	public void Gun1StartsAMissionOnlyWithEveryStatAtItsThreshold(int mission, string stat, float threshold)
	{
		PlayerPrefs.SetInt("RUN", 1);
		PlayerPrefs.SetInt("MISSION", mission - 1);
		StoreInventory.GiveItem("gun1", 1);
		StoreInventory.EquipVirtualGood("gun1");
		foreach (string each in new[] { "ACCURACY1", "ZOOM1", "DAMAGE1", "CLIP1", "STABILITY1" })
			PlayerPrefs.SetFloat(each, 1f);
		PlayerPrefs.SetFloat(stat, threshold - 0.01f);
		Click("PlayBtn", "MissionsBtn", "Level" + mission + "Btn", "StartBtn");
		Assert.True(Shown("UpgradeBtn") && Shown("MissionScreen"));
		PlayerPrefs.SetFloat(stat, threshold);
		Click("StartBtn");
		Assert.True(Shown("UI_InGame") && !Shown("MissionScreen"));
	}

	[Fact]
	public void MissionsEightToTenNeedGun2()
	{
		// Level 8 on gun1 shows the buy-and-equip message and won't start; with gun2 owned and
		// equipped it starts, with its ArmyTruck.
		PlayerPrefs.SetInt("MISSION", 7);
		Click("PlayBtn", "MissionsBtn", "Level8Btn");
		Assert.Equal("Buy & Equip New Weapon To Compete This Level.", Text("MsgLabel"));
		Click("CloseBtn", "StartBtn");
		Assert.True(Shown("MissionScreen"));
		StoreInventory.GiveItem("gun2", 1);
		StoreInventory.EquipVirtualGood("gun2");
		Click("StartBtn");
		Assert.True(Shown("UI_InGame"));
		Assert.Single(Units("ArmyTruck"));
	}
}

/// <summary>Player_Health's timetables, the enemies' state per mission, the spawns and the scenery.</summary>
public class FieldRules : GameTest
{
	/// <summary>
	/// Each row gives mission, seconds after the miss and health then: mission 2 is at 80 after 10
	/// s, mission 9 at 52 after 25 s, mission 4 still at 100 after 10 s.
	/// </summary>
	[Theory]
	[InlineData(2, 10f, 80f)]
	[InlineData(3, 5f, 86f)]
	[InlineData(7, 5f, 85f)]
	[InlineData(9, 25f, 52f)]
	[InlineData(4, 10f, 100f)]
	public void EachMissionHasItsHealthTimetable(int mission, float afterMiss, float health)
	{
		ReturningPlayerWithGun2(mission - 1);
		StartMission(mission);
		Miss();
		Wait(afterMiss);
		Assert.Equal(health, Player_Health._currentHealth);
	}

	[Fact]
	public void MissionTensCutSceneEndsTheMissionAfterAMiss()
	{
		// On mission 10 a miss starts the snipe cut scene within 3 s, health untouched; 5.5 s
		// later health is 0 and the mission failed.
		ReturningPlayerWithGun2(9);
		StartMission(10);
		Miss();
		Wait(3f);
		Assert.Equal(1, Player_Health._snipeAnimation);
		Assert.Equal(100f, Player_Health._currentHealth);
		Wait(5.5f);
		Assert.Equal(0f, Player_Health._currentHealth);
		Assert.True(Shown("UI_MissionFailed"));
	}

	[Fact]
	public void MissionTwoEnemiesFirstWalkToTheWalkingPoint()
	{
		PlayerPrefs.SetInt("MISSION", 1);
		StartMission(2);
		// Mission 2 enemies start in state 4 and close 4 to 5.5 units on the walking point in one
		// second.
		Assert.Equal(4, Enemy.state);
		Transform enemy = Units("Enemy")[0].transform;
		Vector3 point = GameObject.FindWithTag("WalkingPoint").transform.position;
		float before = Vector3.Distance(enemy.position, point);
		Wait(1f);
		Assert.InRange(before - Vector3.Distance(enemy.position, point), 4f, 5.5f);
		// Lifted 20 units, the enemy is down within a second; lifted again, it has dropped at most
		// 3 units after 0.1 s, so it falls over time rather than snapping down.
		enemy.position += Vector3.up * 20f;
		Wait(1f);
		float landed = enemy.position.y;
		enemy.position += Vector3.up * 20f;
		Wait(0.1f);
		Assert.InRange(enemy.position.y - landed, 17f, 20f);
	}

	[Fact]
	public void MissionFiveWoundedEnemiesRunToTheSirenWhoseAlarmFailsTheMission()
	{
		ReturningPlayerWithGun2(4);
		StartMission(5);
		// On mission 5 a leg shot sets _runAnimation1 to 2; 10.5 s later Enemy.state is 3, and
		// within 15 s more the siren sounds and the mission fails.
		Shoot("Enemy", "Leg");
		Assert.Equal(2, Hit_Leg._runAnimation1);
		Wait(10.5f);
		Assert.Equal(3, Enemy.state);
		Wait(15f);
		Assert.True(GameObject.FindWithTag("Siren2").audio.isPlaying);
		Assert.True(Shown("UI_MissionFailed"));
	}

	/// <summary>
	/// Each row gives mission, enemies, bosses and any vehicle: nothing spawns in the first 1.5 s
	/// after StartBtn, and by 2.5 s every count is met.
	/// </summary>
	[Theory]
	[InlineData(3, 4, 0, null)]
	[InlineData(7, 8, 1, "BossCar")]
	[InlineData(8, 5, 0, "ArmyTruck")]
	[InlineData(9, 3, 2, null)]
	[InlineData(10, 5, 0, null)]
	public void EachMissionSpawnsItsUnitsAfterTheStartWait(int mission, int enemies, int bosses, string vehicle)
	{
		ReturningPlayerWithGun2(mission - 1);
		Click("PlayBtn", "MissionsBtn", "Level" + mission + "Btn", "StartBtn");
		Wait(1.5f);
		Assert.Empty(Units("Enemy"));
		Wait(1f);
		Assert.Equal(enemies, Units("Enemy").Length);
		Assert.Equal(bosses, Units("Boss").Length);
		if (vehicle != null)
			Assert.Single(Units(vehicle));
	}

	[Fact]
	public void TheShowcaseGunTurnsArrowKeysMoveTheViewAndRunnersLeaveAfter80Seconds()
	{
		Click("PlayBtn");
		Transform showcase = GameObject.Find("Box001").transform;
		Vector3 facing = showcase.forward;
		Wait(1f);
		// A dot product of 0.6 to 0.7 between old and new forward means the showcase gun turned
		// about 46 to 53 degrees in one second.
		Assert.InRange(Vector3.Dot(facing, showcase.forward), 0.6f, 0.7f);
		Transform view = GameObject.Find("FPSmain").transform;
		float z = view.position.z;
		// UpArrow moves the FPSmain view forward along z.
		Game.Run("key UpArrow");
		Assert.True(view.position.z > z);
		Click("MissionsBtn", "Level1Btn", "StartBtn");
		Wait(2.5f);
		// The running civilian is still there 79 s after the start wait and gone a second later;
		// runner == null uses Unity's Object equality, true for a destroyed object.
		GameObject runner = Units("Civilian").First(c => c.GetComponent<Civilian3_Running>() != null);
		Wait(79f);
		Assert.True(runner != null);
		Wait(1f);
		Assert.True(runner == null);
	}
}

/// <summary>The market's answers as the shop shows them, no_ads, and the reported failures.</summary>
public class StoreRules : GameTest
{
	[Fact]
	public void APaidPurchaseDeliversAndOwningNoAdsStopsTheInterstitials()
	{
		// With paid answers, the wallet pack pays 5000 and no_ads is bought; owning it then stops
		// every interstitial, leaves no message shown and skips the Vungle ad on Next.
		Market.AnswersPaid = true;
		Click("ShopBtn1", "WalletBtn");
		Assert.Equal("Purchase Successfull.!!", Text("MsgLabel"));
		Assert.Equal(5000, Coins);
		Click("CloseBtn", "RemoveAdsBtn", "CloseBtn");
		Assert.Equal(1, StoreInventory.GetItemBalance("no_ads"));
		int ads = StartAppWrapper.AdsShown;
		Click("BackBtn", "PlayBtn", "MissionsBtn", "WeaponsBtn", "ShopBtn2", "RemoveAdsBtn", "BackBtn");
		Assert.Equal(ads, StartAppWrapper.AdsShown);
		Assert.False(Shown("MessagePanel"));
		Click("MissionsBtn", "Level1Btn", "StartBtn");
		Wait(2.5f);
		Shoot("Enemy", "Head");
		Wait(4f);
		Click("Next");
		Assert.DoesNotContain("Vungle: video ad played", Host.Log);
	}

	[Fact]
	public void SocialAndLeaderboardFailuresAreReported()
	{
		StartMission(1);
		Shoot("Enemy", "Head");
		Wait(4f);
		// postStory without a Facebook login shows the not-logged-in error and pays nothing beyond
		// the 10000 mission reward.
		GameObject.Find("UI_MissionComplete").SendMessage("postStory");
		Assert.Equal("ERROR.!! Not logged in to FACEBOOK", Text("MsgLabel"));
		Assert.Equal(10000, Coins);
		// Signed out, the leaderboard button is gone after a frame; a score posted now is reported
		// as failed once Authenticate runs.
		GameManager.Instance.SignOut();
		Host.Step(Game.FrameTime);
		Assert.False(Shown("LeaderboardBtn"));
		GameObject.Find("UI_MissionComplete").SendMessage("postLeaderboard");
		GameManager.Instance.Authenticate();
		Assert.Contains("Something... wrong on report score", Host.Log);
	}
}
