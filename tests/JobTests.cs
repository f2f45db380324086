/*
 * Plays each job of the game end to end through GameTest's helpers. Every test begins on the
 * freshly loaded Shooting_scene menu and drives it with button clicks, Escape or arrow key presses
 * and waits. It then asserts on what is shown, PlayerPrefs, the store balances, statics of the
 * game scripts and lines in Host.Log. Shown counts an object as shown while GameObject.Find
 * returns it, and Units leaves out child hit parts that share their parent's tag. The base class
 * resets Host and the game statics before each test, and Dispose fails any test whose log holds an
 * Exception or Error line.
 */
using System.Linq;
using GooglePlayGames;
using Soomla.Profile;
using Soomla.Store;
using StartApp;
using UnityEngine;
using Xunit;

/// <summary>One test a job of the game (jobs.md), played through the example's scene.</summary>
public class JobTests : GameTest
{
	[Fact]
	public void Loading_SplashShowsTheAdAndABarUntilTheMenuIsUp()
	{
		// Host.Reset throws away the menu the base constructor loaded, so the run starts from the
		// splash scene.
		Host.Reset();
		Host.LoadScene("Splash");
		// By the second frame the splash has logged its ad and the progress bar has moved above
		// zero.
		Host.Step(Game.FrameTime);
		Host.Step(Game.FrameTime);
		Assert.Contains("StartApp: splash ad shown", Host.Log);
		Assert.True(GameObject.Find("Bar").GetComponent<UIProgressBar>().value > 0f);
		// LoadLevelAsync completes over a few frames; 0.2 s is enough for Shooting_scene to be the
		// loaded level with the menu up.
		Wait(0.2f);
		Assert.Equal("Shooting_scene", Application.loadedLevelName);
		Assert.True(Shown("Menu"));
	}

	[Fact]
	public void StartUp_MusicPanelsSignInStoreAndAPreloadedAd()
	{
		// The menu music is the AudioSource on GeneralScripts, the same source that MusicOff mutes
		// in the options test.
		AudioSource music = GameObject.Find("GeneralScripts").audio;
		Assert.Equal("menu_music", music.clip.name);
		Assert.True(music.isPlaying);
		Assert.False(Shown("UI_MissionComplete") || Shown("UI_MissionFailed") || Shown("MessagePanel"));
		Assert.True(GameManager.Instance.Authenticated);
		// The store must list the weapon currency first and exactly as many goods as a fresh
		// WeaponAssets declares.
		Assert.Equal("currency_weapon", StoreInfo.Currencies[0].ItemId);
		Assert.Equal(new WeaponAssets().GetGoods().Length, StoreInfo.Goods.Count);
		Assert.Contains("StartApp: interstitial loaded", Host.Log);
	}

	[Fact]
	public void Navigation_ButtonsAndTheBackKeyMoveBetweenScreensWithAnAdEachMove()
	{
		// A known balance of 700 lets the shop's TotalCoins label be checked.
		StoreInventory.GiveItem("currency_weapon", 700);
		// The count is taken once the menu is up, so only the moves below count; the final
		// assertion expects exactly ten more ads across these clicks and Escape presses.
		int ads = StartAppWrapper.AdsShown;
		Click("ShopBtn1");
		Assert.True(Shown("Shop"));
		Assert.Equal("700", Text("TotalCoins"));
		Click("BackBtn", "OptionBtn1");
		Assert.True(Shown("Options"));
		Click("BackBtn", "PlayBtn", "ShopBtn2", "BackBtn");
		Assert.True(Shown("WeaponScreen"));
		// Escape from Options opened over the weapon screen goes back to the weapon screen, not
		// the menu.
		Click("OptionBtn2");
		Game.Run("key Escape");
		Assert.True(Shown("WeaponScreen") && !Shown("Options"));
		Click("MissionsBtn");
		Assert.True(Shown("MissionScreen"));
		Game.Run("key Escape");
		Assert.True(Shown("WeaponScreen") && !Shown("MissionScreen"));
		Click("MissionsBtn", "WeaponsBtn", "MenuBtn");
		Game.Run("key Escape");
		Assert.True(Shown("Menu") && !Shown("WeaponScreen"));
		Assert.Equal(ads + 10, StartAppWrapper.AdsShown);
	}

	[Fact]
	public void WeaponScreen_APartIsPricedPreviewedAndBoughtOnlyWithTheCoins()
	{
		// Reached through the mission screen, the weapon screen must start with gun1 owned and
		// equipped and ACCURACY2 already saved as 0.4.
		Click("PlayBtn", "MissionsBtn", "WeaponsBtn");
		Assert.Equal(1, StoreInventory.GetItemBalance("gun1"));
		Assert.True(StoreInventory.IsVirtualGoodEquipped("gun1"));
		Assert.Equal(0.4f, PlayerPrefs.GetFloat("ACCURACY2"));
		UISlider accuracy = GameObject.Find("AccuracyBar").GetComponent<UISlider>();
		// Selecting a part shows its price and previews its step on the bar: the scope costs 5000
		// and previews accuracy 0.3.
		Click("ScopeBtn");
		Assert.Equal("5000", Text("CoinLabel"));
		Assert.Equal(0.3f, accuracy.value, 3);
		// With no coins, the buy swaps the weapon screen for the message panel with the video
		// offer line.
		Click("BuyBtn");
		Assert.Equal("Don't Have Enough Coins To Do The Upgrade.", Text("MsgLabel"));
		Assert.True(Shown("VideoLine") && !Shown("WeaponScreen"));
		Click("CloseBtn");
		Assert.True(Shown("WeaponScreen"));
		// Closing the message puts the bar back at 0.2, so the 0.3 was only a preview.
		Assert.Equal(0.2f, accuracy.value, 3);
		Click("ScopeBtn", "BuyBtn");
		Game.Run("key Escape");
		Assert.True(Shown("WeaponScreen") && !Shown("MessagePanel"));
		// Giving exactly the 5000 price: the buy leaves 0 coins and saves the previewed step,
		// ACCURACY1 0.3 and ZOOM1 0.4.
		StoreInventory.GiveItem("currency_weapon", 5000);
		Click("ScopeBtn", "BuyBtn");
		Assert.Equal(0, Coins);
		Assert.Equal(1, StoreInventory.GetItemBalance("scope1"));
		Assert.Equal(0.3f, PlayerPrefs.GetFloat("ACCURACY1"), 3);
		Assert.Equal(0.4f, PlayerPrefs.GetFloat("ZOOM1"), 3);
	}

	[Fact]
	public void Guns_Gun2IsBoughtForAHundredThousandAndEitherGunEquipped()
	{
		// Gun2 is only selected, not owned, so its scope button stays disabled.
		Click("PlayBtn", "Gun2Btn");
		Assert.Equal("STR 69", Text("SelectedWeaponName"));
		Assert.False(GameObject.Find("ScopeBtn").GetComponent<UIButton>().isEnabled);
		// The gift is exactly gun2's price: 100000 in, 0 after the buy. The unlocked list is
		// cleared first so the achievement must come from this purchase.
		StoreInventory.GiveItem("currency_weapon", 100000);
		PlayGamesPlatform.Instance.UnlockedAchievements.Clear();
		Click("BuyGunBtn");
		Assert.Equal(0, Coins);
		Assert.Equal(1, StoreInventory.GetItemBalance("gun2"));
		Assert.Contains("YOUR_ACHIEVEMENT_ID", PlayGamesPlatform.Instance.UnlockedAchievements);
		// Equipping one gun unequips the other, and once gun2 is owned and equipped its scope
		// button is enabled.
		Click("EquipGun2Btn");
		Assert.True(StoreInventory.IsVirtualGoodEquipped("gun2"));
		Assert.False(StoreInventory.IsVirtualGoodEquipped("gun1"));
		Assert.True(GameObject.Find("ScopeBtn").GetComponent<UIButton>().isEnabled);
		Click("Gun1Btn", "EquipGun1Btn");
		Assert.True(StoreInventory.IsVirtualGoodEquipped("gun1"));
		Assert.False(StoreInventory.IsVirtualGoodEquipped("gun2"));
	}

	[Fact]
	public void MissionScreen_UnlocksUpToProgressAndChecksBeforeStarting()
	{
		// MISSION 3 unlocks Level4Btn but not Level5Btn; in the sprite grid, index 3 (level 4) is
		// tinted and index 4 stays white.
		PlayerPrefs.SetInt("MISSION", 3);
		GameObject coins = GameObject.Find("TotalCoins");
		// TotalCoins is made inactive around some clicks and active around others, so the screens
		// run with the label findable and not; the test passes only if nothing logs an error or
		// exception.
		coins.SetActive(false);
		Click("OptionBtn1", "BackBtn");
		coins.SetActive(true);
		Click("PlayBtn");
		coins.SetActive(false);
		Click("MissionsBtn");
		coins.SetActive(true);
		Assert.True(GameObject.Find("Level4Btn").GetComponent<UIButton>().isEnabled);
		Assert.False(GameObject.Find("Level5Btn").GetComponent<UIButton>().isEnabled);
		UISprite[] grid = GameObject.Find("LevelGrid").GetComponentsInChildren<UISprite>();
		Assert.NotEqual(Color.white, grid[3].color);
		Assert.Equal(Color.white, grid[4].color);
		// Start with no level picked shows ErrorLine; level 4 on gun1's saved stats shows
		// AccuracyBad and, on start, the upgrade prompt instead of the mission.
		Click("StartBtn");
		Assert.True(Shown("ErrorLine"));
		Click("Level4Btn");
		Assert.Equal("KILL 10 MEN", Text("MissionName"));
		Assert.True(Shown("AccuracyBad"));
		Click("StartBtn");
		Assert.True(Shown("UpgradeBtn") && Shown("MissionScreen"));
		Click("Level1Btn", "StartBtn");
		Assert.True(Shown("UI_InGame") && !Shown("MissionScreen"));
	}

	[Fact]
	public void MissionSetUp_BasesHiddenPlayerPlacedUnitsAfterTheWait()
	{
		// Right after StartBtn, before the start wait, only Base is shown, the player sits at (0,
		// 10, 0) and no enemy exists.
		Click("PlayBtn", "MissionsBtn", "Level1Btn", "StartBtn");
		Assert.False(Shown("Grey_building") || Shown("Orange_tower") || Shown("Base2") || Shown("Base3") || Shown("Base4"));
		Assert.True(Shown("Base"));
		Assert.Equal(new Vector3(0f, 10f, 0f), GameObject.FindWithTag("Player").transform.position);
		Assert.Null(GameObject.FindWithTag("Enemy"));
		// After 2.5 s mission 1 holds one enemy and some civilians.
		Wait(2.5f);
		Assert.Single(Units("Enemy"));
		Assert.NotEmpty(Units("Civilian"));
		// Setting the spawn flag by hand makes the next frame add three RunningEnemy1 clones.
		Enemy_Stand._instantiateEnemy = 1;
		Host.Step(Game.FrameTime);
		Assert.Equal(3, Units("Enemy").Count(e => e.name == "RunningEnemy1(Clone)"));
	}

	[Fact]
	public void Shooting_AHeadShotKillsScoresTheDistanceAndPushesTheBody()
	{
		StartMission(1);
		GameObject player = GameObject.FindWithTag("Player");
		// Gun and head positions are read before the shot, since the enemy is gone afterwards.
		Vector3 gun = player.GetComponentInChildren<Gun>().transform.position;
		Vector3 head = GameObject.FindWithTag("Enemy").transform.Find("Head").GetComponent<Collider>().bounds.center;
		Shoot("Enemy", "Head");
		Assert.Equal(1, Gun._shootedBullets);
		Assert.Equal(1, ScoreManager.Score);
		Assert.Empty(Units("Enemy"));
		// BestDistance must lie within one unit below the gun-to-head distance; with 50.0
		// measured, 49.0 to 50.0 passes.
		Assert.InRange(player.GetComponent<ScoreManager>().BestDistance, Vector3.Distance(gun, head) - 1f, Vector3.Distance(gun, head));
		Transform body = GameObject.Find("DeadBody(Clone)").transform.Find("Spine");
		Vector3 fell = body.position;
		Wait(2f);
		// Over two seconds the dead body's spine must move along the shot: a positive dot product
		// with the gun-to-head vector.
		Assert.True(Vector3.Dot(body.position - fell, head - gun) > 0f);
		Assert.True(GameObject.Find("Shell(Clone)").audio.isPlaying);
	}

	[Fact]
	public void Outcome_MissionTwoPaysOnceInOrderAndAsksForARating()
	{
		// MISSION 1 unlocks mission 2, whose clock must show 117 to 118 s left after the start
		// wait.
		PlayerPrefs.SetInt("MISSION", 1);
		StartMission(2);
		Assert.InRange(ScoreManager._timeLimit, 117f, 118f);
		Shoot("Enemy", "Head");
		Shoot("Enemy", "Head");
		// Two kills win mission 2; 4 s later the rate prompt covers the complete panel with Home
		// hidden, 20,000 is paid and MISSION rises to 2.
		Wait(4f);
		Assert.True(Shown("UI_MissionComplete") && Shown("RateUsScreen") && !Shown("Home"));
		Assert.Equal("20,000", Text("Reward Label"));
		Assert.Equal("100", Text("Accuracy Label"));
		Assert.Equal(20000, Coins);
		Assert.Equal(2, PlayerPrefs.GetInt("MISSION"));
		// A replay after Restart pays nothing: the label reads 0 and coins stay 20000; the rate
		// prompt returns until LaterBtn swaps it for Home.
		Click("Restart");
		Wait(2.5f);
		Shoot("Enemy", "Head");
		Shoot("Enemy", "Head");
		Wait(4f);
		Assert.True(Shown("RateUsScreen") && !Shown("Home"));
		Assert.Equal("0", Text("Reward Label"));
		Assert.Equal(20000, Coins);
		Click("LaterBtn");
		Assert.True(Shown("Home") && !Shown("RateUsScreen"));
	}

	[Fact]
	public void Health_FallsOnTheTimetableWhileShotsMiss()
	{
		StartMission(1);
		// A wall shot starts the health loss: 90 after 5 s, with the bar at 0.9 and blood shown,
		// then 82 after 10 s with the blood gone.
		Shoot("Base", null);
		Wait(5f);
		Assert.Equal(90f, Player_Health._currentHealth);
		Assert.Equal(0.9f, GameObject.Find("HealthProgress").GetComponent<UIProgressBar>().value, 3);
		Assert.True(Shown("Blood Splash"));
		Wait(5f);
		Assert.Equal(82f, Player_Health._currentHealth);
		Assert.False(Shown("Blood Splash"));
	}

	[Fact]
	public void Enemies_FireBackOnceAShotMissesWhileCiviliansWalkOn()
	{
		// After a miss the enemy fires back: 10.5 s on, Enemy.state is 2 with sparks, firing
		// animation and clip, while the civilian has walked over 10 units.
		StartMission(1);
		GameObject enemy = Units("Enemy")[0];
		GameObject civilian = Units("Civilian")[0];
		Vector3 walkedFrom = civilian.transform.position;
		Shoot("Base", null);
		Wait(10.5f);
		Assert.Equal(2, Enemy.state);
		Assert.True(enemy.transform.Find("Fire_sparks").gameObject.activeSelf);
		Assert.True(enemy.animation.IsPlaying("Enemy1_Firing"));
		Assert.Equal("enemy_firing", enemy.audio.clip.name);
		Assert.True(Vector3.Distance(walkedFrom, civilian.transform.position) > 10f);
	}

	[Fact]
	public void Pause_StopsTheClockAndEnemySoundUntilResume()
	{
		StartMission(1);
		AudioSource enemy = Units("Enemy")[0].audio;
		Click("PauseBtn");
		// With timeScale 0 a second of host time leaves the mission clock where it was; enemy
		// sound is muted and the pause screen replaces FPSmain.
		float left = ScoreManager._timeLimit;
		Wait(1f);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(left, ScoreManager._timeLimit);
		Assert.True(enemy.mute && !Shown("FPSmain") && Shown("Pause"));
		// After resume the clock runs again, falling 0.9 to 1.1 s in one second.
		Click("ResumeBtn");
		Wait(1f);
		Assert.False(enemy.mute);
		Assert.True(Shown("FPSmain"));
		Assert.InRange(left - ScoreManager._timeLimit, 0.9f, 1.1f);
	}

	[Fact]
	public void Leaving_AMissionAfterHomeOrTheMainMenuStartsAndPlaysNormally()
	{
		StartMission(1);
		Shoot("Civilian", null);
		Wait(2.5f);
		Assert.True(Shown("UI_MissionFailed"));
		// Home must clear every unit and reset the mission number to 0, so the next start has one
		// enemy, not two.
		Click("Home");
		Assert.True(Shown("Menu"));
		Assert.Empty(Units("Enemy").Concat(Units("Civilian")).Concat(Units("Player")));
		Assert.Equal(0, SceneManager.getMission());
		StartMission(1);
		Assert.Single(Units("Enemy"));
		// Leaving through the pause menu clears the field too.
		Click("PauseBtn", "MainMenuBtn");
		Assert.True(Shown("Menu"));
		Assert.Empty(Units("Enemy").Concat(Units("Player")));
		Click("PlayBtn", "MissionsBtn", "Level1Btn", "StartBtn");
		Wait(1f);
		// Restart after a second of play must leave one player and one enemy, and the mission
		// stays winnable.
		Click("PauseBtn", "RestartBtn");
		Wait(2.5f);
		Assert.Single(Units("Player"));
		Assert.Single(Units("Enemy"));
		Shoot("Enemy", "Head");
		Wait(4f);
		Assert.True(Shown("UI_MissionComplete"));
	}

	[Fact]
	public void Options_SoundMusicAndSignInFollowTheButtons()
	{
		// SoundOff mutes every source in OptionsController.arr and saves SOUND 0; SoundOn unmutes
		// them, and MusicOff mutes only the menu music and saves MUSIC 0.
		Click("OptionBtn1", "SoundOff");
		OptionsController options = GameObject.Find("Options").GetComponent<OptionsController>();
		Assert.All(options.arr, source => Assert.True(source.mute));
		Assert.Equal(0, PlayerPrefs.GetInt("SOUND"));
		Click("SoundOn", "MusicOff");
		Assert.All(options.arr, source => Assert.False(source.mute));
		Assert.True(GameObject.Find("GeneralScripts").audio.mute);
		Assert.Equal(0, PlayerPrefs.GetInt("MUSIC"));
		// SignOut and SignIn swap which of the two buttons is shown.
		Click("SignOut");
		Assert.False(GameManager.Instance.Authenticated);
		Assert.True(Shown("SignIn") && !Shown("SignOut"));
		Click("SignIn");
		Assert.True(GameManager.Instance.Authenticated);
		// Logging in to Facebook from the menu and out from Options leaves no Facebook session.
		Click("BackBtn", "FbLogin", "OptionBtn1", "FbSignOut");
		Assert.False(SoomlaProfile.IsLoggedIn(Provider.FACEBOOK));
		Click("BackBtn");
		// Sound is on again here, so the enemy's mute on pause comes from the pause itself.
		StartMission(1);
		Click("PauseBtn");
		Assert.True(Units("Enemy")[0].audio.mute);
	}

	[Fact]
	public void Shop_TheMarketCancelsPacksAndRemoveAdsAndThePlayerIsTold()
	{
		// With the market cancelling, a coin pack shows the cancel message and no video offer;
		// remove-ads is cancelled alike, leaving 0 coins and no no_ads.
		Click("ShopBtn1", "SafeBtn");
		Assert.Equal("Purchase Cancelled.!!", Text("MsgLabel"));
		Assert.False(Shown("VideoLine"));
		Click("CloseBtn", "RemoveAdsBtn");
		Assert.Equal("Purchase Cancelled.!!", Text("MsgLabel"));
		Assert.Equal(0, Coins);
		Assert.Equal(0, StoreInventory.GetItemBalance("no_ads"));
	}

	[Fact]
	public void Video_AFullyWatchedVideoPaysAThousandCoins()
	{
		Click("PlayBtn", "ScopeBtn", "BuyBtn", "WatchVideoBtn");
		Assert.Equal(1000, Coins);
		Assert.True(Shown("WeaponScreen") && !Shown("MessagePanel"));
	}

	[Fact]
	public void Social_LoginLikeInviteAndStoryPayTheirRewards()
	{
		// Like and invite appear only after FbLogin, which pays 50.
		Assert.False(Shown("FbLike"));
		Click("FbLogin");
		Assert.Equal(50, Coins);
		Assert.True(Shown("FbLike") && Shown("FbInvite") && !Shown("FbLogin"));
		// Like, invite and share together add 600, reaching 650; sharing logs a Share line.
		Click("FbLike", "FbInvite", "ShareBtn");
		Assert.Equal(650, Coins);
		Assert.Contains(Host.Log, line => line.StartsWith("Share: "));
		StartMission(1);
		Shoot("Enemy", "Head");
		Wait(4f);
		// Winning mission 1 adds its 10000 reward, and sharing the story adds 250.
		Click("ShareStoryBtn");
		Assert.Equal(650 + 10000 + 250, Coins);
	}

	[Fact]
	public void GamesServices_AchievementsAndTheLeaderboard()
	{
		Click("AchievementsBtn");
		Assert.Contains("Play Games: achievements screen opened", Host.Log);
		// Cleared so the increment of 100 comes from this first kill alone.
		PlayGamesPlatform.Instance.IncrementedAchievements.Clear();
		StartMission(1);
		Shoot("Enemy", "Head");
		Assert.Equal(100, PlayGamesPlatform.Instance.IncrementedAchievements["YOUR_FIRST_KILL_ACHIEVEMENT_ID"]);
		Wait(4f);
		// The leaderboard is opened from the mission-complete panel.
		Click("LeaderboardBtn");
		Assert.Contains("Play Games: leaderboard LEADERBOARD_ID_PLACEHOLDER opened", Host.Log);
	}
}
