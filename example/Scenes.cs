// The engine's scene and prefab files, which are not written here: the two scenes built in code with
// the objects, names, tags, scripts, prefabs, clips and spawn points the scripts look up. Art is a
// blank placeholder (a named texture or clip).
using System;
using UnityEngine;

/// <summary>
/// Builds the scenes in code. Register maps scene names to build methods, and each build method
/// creates and wires the objects the game's scripts look up by name, tag or field. Scene objects
/// are made with Obj and the Button, Sprite, Label and Bar helpers, while units and effects are
/// made with Prefab.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// These are the screen roots Game.Show checks one by one with GameObject.Find. Find returns
	/// only active objects, so the printed list is the screens now on display, and each name here
	/// must match an object built below.
	/// </summary>
	public static readonly string[] Screens = {
		"Bar", "Menu", "WeaponScreen", "Scene", "MissionScreen", "Shop", "Options", "UI_InGame", "Blood Splash",
		"Pause", "MessagePanel", "UI_MissionComplete", "RateUsScreen", "UI_MissionFailed", "FPSmain"
	};

	/// <summary>
	/// Must run before Host.LoadScene, which Program calls with "Splash" right after this.
	/// </summary>
	public static void Register()
	{
		Host.RegisterScene("Splash", BuildSplash);
		Host.RegisterScene("Shooting_scene", BuildShootingScene);
	}

	static void BuildSplash()
	{
		// Program reads this bar's value through GameObject.Find("Bar") on every frame while
		// Splash is loaded, so its name and component must stay as they are.
		Obj("Bar", null).AddComponent<UIProgressBar>().value = 0f;
		Obj("SplashScreen", null).AddComponent<SplashScreenScript>();
	}

	/// <summary>
	/// One highlight colour given to the _newColor field of the menu, weapon, mission, shop and
	/// options controllers.
	/// </summary>
	static Color Tint = new Color(0.4f, 1f, 0.4f);

	static void BuildShootingScene()
	{
		GameObject general = Obj("GeneralScripts", null);
		general.AddComponent<AudioSource>();
		// The buttons below call this controller's methods, and its fields are filled with the
		// screens, symbols and player view further down.
		GUIController gc = general.AddComponent<GUIController>();
		Load_Level level = general.AddComponent<Load_Level>();
		general.AddComponent<ShopStart>();
		gc._uiBackgroundSound = Clip("menu_music");
		// With the chained assignment, the GUIController and Load_Level hold the same gameplay
		// clip.
		gc._gameplaySound = level._gameplaySound = Clip("gameplay_music");

		GameObject spawn = Obj("SpawnPosition", null);
		Spawn_Position sp = spawn.AddComponent<Spawn_Position>();

		Obj("TotalCoins", null).AddComponent<UILabel>();
		GameObject grid = Obj("LevelGrid", null);
		for (int i = 1; i <= 10; i++)
			Obj("Level" + i, grid).AddComponent<UISprite>();

		GameObject menu = Obj("Menu", null);
		menu.AddComponent<MenuController>()._newColor = Tint;
		// Each button's click handler is bound here, so Game.Click("PlayBtn") ends in gc.play
		// through the button's OnClick message.
		Button("PlayBtn", menu, gc.play);
		Button("ShopBtn1", menu, gc.shop);
		Button("OptionBtn1", menu, gc.options);
		Button("AchievementsBtn", menu, gc.achievements);
		gc._fbLogin = Button("FbLogin", menu, gc.fbLogin);
		gc._fbLike = Button("FbLike", menu, gc.likePage);
		gc._fbInvite = Button("FbInvite", menu, gc.inviteFriends);
		Button("ShareBtn", menu, gc.share);

		GameObject weapons = Obj("WeaponScreen", null);
		WeaponController wc = weapons.AddComponent<WeaponController>();
		Button("MissionsBtn", weapons, gc.missionsScreen);
		Button("ShopBtn2", weapons, gc.shop);
		Button("OptionBtn2", weapons, gc.options);
		Button("MenuBtn", weapons, gc.backToMenu);
		Button("QuickPlayBtn", weapons, gc.startMission);
		wc._gun1B = Button("Gun1Btn", weapons, wc.switchGun);
		wc._gun2B = Button("Gun2Btn", weapons, wc.switchGun);
		wc._buyGunBtn = Button("BuyGunBtn", weapons, wc.buyNewGun);
		// Hidden on its own, while the rest of the weapon screen stays active until the final loop
		// hides the whole screen.
		wc._buyGunBtn.SetActive(false);
		wc._equipGun1Btn = Button("EquipGun1Btn", weapons, wc.equipNewGun1);
		wc._equipGun2Btn = Button("EquipGun2Btn", weapons, wc.equipNewGun2);
		wc._rightGrid = Obj("RightGrid", weapons);
		Button("ScopeBtn", wc._rightGrid, wc.scopeInformation);
		Button("MuzzleBtn", wc._rightGrid, wc.muzzleInformation);
		Button("AmmoBtn", wc._rightGrid, wc.ammoInformation);
		Button("BodyBtn", wc._rightGrid, wc.bodyInformation);
		// The coin label is a child of the buy button, so it shows and hides with it.
		Label("CoinLabel", Button("BuyBtn", wc._rightGrid, wc.buyItem), "0");
		// Bar returns the foreground sprite, not the bar root, so these fields hold the sprites
		// that get tinted.
		wc._accuracySprite = Bar("AccuracyBar", weapons);
		wc._zoomSprite = Bar("ZoomBar", weapons);
		wc._stabilitySprite = Bar("StabilityBar", weapons);
		wc._damageSprite = Bar("DamageBar", weapons);
		wc._clipSprite = Bar("ClipBar", weapons);
		Label("SelectedWeaponName", weapons, "M 40");
		wc._upgradeColor = new Color(0f, 1f, 0f);
		wc._oldColor = Color.white;
		wc._newColor = Tint;
		wc._brown = new Texture { name = "gun1_brown" };
		wc._black = new Texture { name = "gun2_black" };

		GameObject showcase = Obj("Scene", null);
		// Placed 1 up and 5 back from the showcase root. Its renderer starts with the same texture
		// object as wc._brown.
		GameObject box = Obj("Box001", showcase, new Vector3(0f, 1f, -5f));
		box.AddComponent<ObjectRotation>();
		box.AddComponent<Renderer>().material.mainTexture = wc._brown;
		wc._weaponScene = showcase;

		GameObject missions = Obj("MissionScreen", null);
		MissionScreenController mc = missions.AddComponent<MissionScreenController>();
		mc._levelBtns = new GameObject[10];
		for (int i = 0; i < 10; i++)
			Label("Label", mc._levelBtns[i] = Button("Level" + (i + 1) + "Btn", missions, mc.displayMissionDetail), "" + (i + 1));
		Label("MissionName", missions, "");
		Label("MissionDesc", missions, "");
		Label("MissionReward", missions, "");
		Label("ErrorLine", missions, "Select A Mission First.");
		Button("UpgradeBtn", missions, gc.backToWeapons);
		Button("StartBtn", missions, mc.startMission);
		Button("WeaponsBtn", missions, gc.backToWeapons);
		// Each symbol object is built once, and its reference is stored in both the GUIController
		// and the mission controller.
		gc._accuracySymbolGOOD = mc._accuracySymbolGOOD = Sprite("AccuracyGood", missions);
		gc._zoomSymbolGOOD = mc._zoomSymbolGOOD = Sprite("ZoomGood", missions);
		gc._damageSymbolGOOD = mc._damageSymbolGOOD = Sprite("DamageGood", missions);
		gc._clipSymbolGOOD = mc._clipSymbolGOOD = Sprite("ClipGood", missions);
		gc._stabilitySymbolGOOD = mc._stabilitySymbolGOOD = Sprite("StabilityGood", missions);
		gc._accuracySymbolBAD = mc._accuracySymbolBAD = Sprite("AccuracyBad", missions);
		gc._zoomSymbolBAD = mc._zoomSymbolBAD = Sprite("ZoomBad", missions);
		gc._damageSymbolBAD = mc._damageSymbolBAD = Sprite("DamageBad", missions);
		gc._clipSymbolBAD = mc._clipSymbolBAD = Sprite("ClipBad", missions);
		gc._stabilitySymbolBAD = mc._stabilitySymbolBAD = Sprite("StabilityBad", missions);
		mc._newColor = Tint;

		GameObject shop = Obj("Shop", null);
		shop.AddComponent<ShopController>()._newColor = Tint;
		Button("WalletBtn", shop, gc.buyWalletCoins);
		Button("PacketBtn", shop, gc.buyPacketCoins);
		Button("HandBtn", shop, gc.buyHandsCoins);
		Button("BagBtn", shop, gc.buyBagCoins);
		Button("PileBtn", shop, gc.buyPileCoins);
		Button("SafeBtn", shop, gc.buySafeCoins);
		Button("RemoveAdsBtn", shop, gc.buyRemoveAds);
		Button("BackBtn", shop, gc.back);

		GameObject options = Obj("Options", null);
		OptionsController oc = options.AddComponent<OptionsController>();
		oc.soundOnBtn = Button("SoundOn", options, oc.soundOn);
		oc.soundOffBtn = Button("SoundOff", options, oc.soundOff);
		oc.musicOnBtn = Button("MusicOn", options, oc.musicOn);
		oc.musicOffBtn = Button("MusicOff", options, oc.musicOff);
		oc.signInBtn = Button("SignIn", options, oc.signIn);
		oc.signOutBtn = Button("SignOut", options, oc.signOut);
		oc._fbSignOut = Button("FbSignOut", options, oc.fbSignOut);
		Button("BackBtn", options, gc.back);
		oc._newColor = Tint;

		GameObject inGame = Obj("UI_InGame", null);
		inGame.AddComponent<UIWidget>();
		Obj("HealthProgress", inGame).AddComponent<UIProgressBar>();
		// Bound to the static Fire below rather than to a GUIController method; Game's fire
		// command clicks this button.
		Button("FireBtn", inGame, Fire);
		Button("PauseBtn", inGame, gc.pause);
		// Blood Splash is a root object, not part of the in-game UI, and the final loop hides it
		// along with the screens.
		GameObject blood = Sprite("Blood Splash", null);

		GameObject pause = Obj("Pause", null);
		Button("ResumeBtn", pause, gc.resume);
		Button("RestartBtn", pause, gc.restartMissionFromPause);
		Button("MainMenuBtn", pause, gc.backToMainMenufromPause);

		GameObject message = Obj("MessagePanel", null);
		Label("MsgLabel", message, "");
		Button("CloseBtn", message, gc.hidewMsg);
		// VideoLine sits inside the message panel but is hidden separately at the end, so it stays
		// off even when the panel is shown.
		gc._videoLine = Obj("VideoLine", message);
		Button("WatchVideoBtn", gc._videoLine, gc.showVideo);

		GameObject complete = Obj("UI_MissionComplete", null);
		// Both end screens get a MissionCompleteController, but only the one on the complete
		// screen is kept in cc.
		MissionCompleteController cc = complete.AddComponent<MissionCompleteController>();
		Label("Mission Name", complete, "");
		Label("Accuracy Label", complete, "");
		Label("HeadShot Label", complete, "");
		Label("Reward Label", complete, "");
		Button("Home", complete, gc.home);
		Button("Next", complete, gc.nextMission);
		Button("Restart", complete, gc.restartMission);
		cc._fbShare = Button("ShareStoryBtn", complete, cc.postStory);
		cc._leaderBtn = Button("LeaderboardBtn", complete, cc.postLeaderboard);
		GameObject rateUs = Obj("RateUsScreen", complete);
		Button("RateUsBtn", rateUs, gc.RateUs);
		Button("LaterBtn", rateUs, gc.laterRateUs);

		GameObject failed = Obj("UI_MissionFailed", null);
		failed.AddComponent<MissionCompleteController>();
		Label("Mission Failed Name", failed, "");
		Label("Mission Failed Accuracy Label", failed, "");
		Label("Mission Failed HeadShot Label", failed, "");
		Label("Mission Failed Reward Label", failed, "");
		Button("Home", failed, gc.home);
		Button("Restart", failed, gc.restartMission);

		// An empty prefab. Hit parts spawn it at the hit point and destroy it after 3 seconds.
		GameObject hitEffect = Prefab("HitEffect", root => { });
		AudioClip[] impacts = { Clip("impact") };
		// Each building is tagged with its own name, and Load_Level keeps a reference to each one.
		level.Base = Building("Base", new Vector3(-50f, 0f, 50f), hitEffect, impacts);
		level.Base2 = Building("Base2", new Vector3(-50f, 0f, -50f), hitEffect, impacts);
		level.Base3 = Building("Base3", new Vector3(-80f, 0f, 0f), hitEffect, impacts);
		level.Base4 = Building("Base4", new Vector3(0f, 0f, -90f), hitEffect, impacts);
		level.Grey_building = Building("Grey_building", new Vector3(-20f, 0f, 90f), hitEffect, impacts);
		level.Orange_tower = Building("Orange_tower", new Vector3(-90f, 0f, -40f), hitEffect, impacts);
		// The box is 2 units thick and centred at y -1, so its top face is at y 0, level with the
		// bottom of the buildings and with the V spawn points.
		GameObject ground = Obj("Ground", null, new Vector3(0f, -1f, 0f));
		ground.AddComponent<BoxCollider>().size = new Vector3(2000f, 2f, 2000f);
		ground.AddComponent<Hit_Normal>().Sounds = impacts;

		GameObject siren = Obj("Siren", null, new Vector3(100f, 0f, 70f));
		// Tagged Siren2 rather than with its name, unlike the buildings.
		siren.tag = "Siren2";
		siren.AddComponent<AudioSource>().clip = Clip("siren");
		siren.AddComponent<Siren_Alarm>();

		// The view starts 12 units up, and GUIController keeps it as _player.
		GameObject view = Obj("FPSmain", null, new Vector3(0f, 12f, 0f));
		view.AddComponent<SimpleController>();
		gc._player = view;

		gc.menuUI = menu;
		gc.weaponUI = weapons;
		gc.weaponScene = showcase;
		gc.missionUI = missions;
		gc.shopUI = shop;
		gc.optionUI = options;
		gc.inGameUI = inGame;
		gc.pauseUI = pause;
		gc._MsgUI = message;
		gc.BloodSplash = mc._bloodSplash = blood;
		mc._ingameUI = inGame;
		mc._missionc = complete;
		mc._missionf = failed;

		// Must come before the next line, which reads the enemy, boss and player prefabs that
		// BuildUnits stores on sp and level.
		BuildUnits(level, sp, hitEffect, impacts);
		// Nine objects, matched by the nine-slot AudioSource array on the next line.
		oc.newArray = new GameObject[] { sp._walkingEnemy1, sp._walkingEnemy2, sp._standEnemy1, sp._standEnemy2, sp._runningEnemy1, sp._runningEnemy2, sp._boss2, level.Player.GetComponentInChildren<Gun>().Shell, siren };
		oc.arr = new AudioSource[9];

		// Runs after all the wiring. Of the screen roots, the menu is not in this list, so it
		// stays shown.
		foreach (GameObject hidden in new[] { weapons, showcase, missions, shop, options, inGame, blood, pause, message, gc._videoLine })
			hidden.SetActive(false);
	}

	/// <summary>
	/// Builds the unit and effect prefabs and stores them on the spawn and level scripts. It also
	/// sets the spawn timing and the spawn points, whose y is always 0 through V.
	/// </summary>
	static void BuildUnits(Load_Level level, Spawn_Position sp, GameObject hitEffect, AudioClip[] impacts)
	{
		// DamageManager sets startingVelocity through GetComponent<RagdollForce> on the dead
		// body's root, so RagdollForce must stay on the root.
		GameObject deadBody = Prefab("DeadBody", root => {
			root.AddComponent<RagdollForce>();
			root.AddComponent<AS_RagdollReplace>();
			Obj("Spine", root, new Vector3(0f, 1f, 0f)).AddComponent<Rigidbody>();
		});
		// Gun.Shoot reads AS_Bullet from the spawned bullet's root, so the script goes on the
		// root.
		GameObject bullet = Prefab("Bullet", root => root.AddComponent<AS_Bullet>());
		GameObject shell = Prefab("Shell", root => {
			root.AddComponent<Rigidbody>();
			root.AddComponent<ShellDrop>().Sounds = new[] { Clip("shell_clink") };
		});
		level.Player = Prefab("Player", root => {
			root.tag = "Player";
			// DamageManager scores a kill through GetComponent<ScoreManager> on the Player-tagged
			// object, so the ScoreManager sits on this tagged root.
			root.AddComponent<ScoreManager>().Player = root;
			root.AddComponent<Player_Health>().Player = root;
			// The gun is a child placed 1.5 up, and Fire and Game.Aim find it with
			// GetComponentInChildren<Gun>.
			Gun gun = Obj("Gun", root, new Vector3(0f, 1.5f, 0f)).AddComponent<Gun>();
			gun.Bullet = bullet;
			gun.Shell = shell;
		});
		level.Truck = Prefab("Truck", root => {
			root.tag = "ArmyTruck";
			root.AddComponent<Truck_Movement>();
			root.AddComponent<Truck_Health>();
			Obj("Wheels", root).AddComponent<Wheel_Rotation>();
		});
		// Three player spawn points, each 10 units up, while the truck spawns at ground level.
		level._playerSpawnPosition = new Vector3(0f, 10f, 0f);
		level._playerSpawnPosition2 = new Vector3(0f, 10f, -20f);
		level._playerSpawnPosition3 = new Vector3(20f, 10f, 0f);
		level._truckSpawnPosition = new Vector3(60f, 0f, -60f);

		AudioClip firing = Clip("enemy_firing");
		// Factory for the six enemy prefabs, which differ only in name and speed: 3 for walking, 0
		// for standing and 6 for running.
		Func<string, float, GameObject> enemy = (name, speed) => Prefab(name, root => {
			root.tag = "Enemy";
			root.AddComponent<Animation>();
			root.AddComponent<AudioSource>();
			Enemy e = root.AddComponent<Enemy>();
			e.Speed = speed;
			e._enemyFiringSound = firing;
			e.Fire_sparks = Obj("Fire_sparks", root, new Vector3(0f, 1.5f, 0.5f));
			e.Fire_sparks.SetActive(false);
			// The hit parts get the tag Enemy because Hit_Body checks the tag of the part itself,
			// not of the root.
			Unit(root, "Enemy", deadBody, hitEffect, impacts);
		});
		sp._walkingEnemy1 = enemy("WalkingEnemy1", 3f);
		sp._walkingEnemy2 = enemy("WalkingEnemy2", 3f);
		sp._standEnemy1 = enemy("StandEnemy1", 0f);
		sp._standEnemy2 = enemy("StandEnemy2", 0f);
		sp._runningEnemy1 = enemy("RunningEnemy1", 6f);
		sp._runningEnemy2 = enemy("RunningEnemy2", 6f);

		sp._boss2 = Prefab("Boss", root => {
			root.tag = "Boss";
			root.AddComponent<Boss_run>();
			root.AddComponent<AudioSource>();
			Unit(root, "Boss", deadBody, hitEffect, impacts);
		});
		// The car root carries the BossCar tag and a DamageManager, and the boss rides as a child.
		// AS_BulletHiter.Awake takes RootObject from transform.root, so the boss's hit parts
		// resolve to the car's DamageManager, not the one Unit adds to the boss child.
		sp.BossCar = Prefab("BossCar", root => {
			root.tag = "BossCar";
			GameObject boss = Obj("Boss", root, new Vector3(0f, 0.5f, 0f));
			boss.tag = "Boss";
			boss.AddComponent<Boss_run>();
			boss.AddComponent<AudioSource>();
			Unit(boss, "Boss", deadBody, hitEffect, impacts);
			root.AddComponent<DamageManager>().DeadBody = deadBody;
		});
		sp._walkingPoint = Prefab("WalkingPoint", root => root.tag = "WalkingPoint");

		// Factory for civilians: runs picks the running script, otherwise the walking one.
		// Civilian3 and Civilian6 run.
		Func<string, bool, GameObject> civilian = (name, runs) => Prefab(name, root => {
			root.tag = "Civilian";
			if (runs)
				root.AddComponent<Civilian3_Running>();
			else
				root.AddComponent<Civilian2_Walking>();
			// DamageManager checks for the tag Civilian on its own object, here the root, to fail
			// the mission instead of scoring a kill.
			root.AddComponent<DamageManager>().DeadBody = deadBody;
			GameObject body = Obj("Person", root, new Vector3(0f, 1f, 0f));
			Hit_civilian hit = body.AddComponent<Hit_civilian>();
			// The collider is read here, not added, so it has to come with Hit_civilian when that
			// script is added.
			body.GetComponent<CapsuleCollider>().radius = 0.5f;
			hit.ParticleHit = hitEffect;
			hit.Sounds = impacts;
		});
		sp._civil1 = civilian("Civilian1", false);
		sp._civil2 = civilian("Civilian2", false);
		sp._civil3 = civilian("Civilian3", true);
		sp._civil4 = civilian("Civilian4", false);
		sp._civil5 = civilian("Civilian5", false);
		sp._civil6 = civilian("Civilian6", true);
		sp._civil7 = civilian("Civilian7", false);

		// Spawn timing in seconds.
		sp._startWait = 2f;
		sp._spawnWait = 1f;
		sp._waveWait = 1f;
		// Each V(x, z) is a ground point; for example, V(80, 10) gives (80, 0, 10).
		sp.spawnLevel1_1 = V(80, 10); sp.spawnLevel1_2 = V(90, -10); sp.spawnLevel1_3 = V(100, 20);
		sp.spawnLevel1_4 = V(70, -20); sp.spawnLevel1_5 = V(110, 0); sp.spawnLevel1_6 = V(85, 30);
		sp.spawnLevel2_1 = V(80, -30); sp.spawnLevel2_2 = V(84, -30); sp.spawnLevel2_3 = V(90, 0); sp.spawnLevel2_4 = V(94, 0);
		sp.spawnLevel2_5 = V(100, 30); sp.spawnLevel2_6 = V(104, 30); sp.spawnLevel2_7 = V(110, -10); sp.spawnLevel2_8 = V(114, -10);
		sp.spawnWalkingPosition1 = V(120, -30); sp.spawnWalkingPosition2 = V(125, 0);
		sp.spawnWalkingPosition3 = V(130, 30); sp.spawnWalkingPosition4 = V(135, -10);
		sp.spawnLevel3_1 = V(70, -15); sp.spawnLevel3_2 = V(80, 15); sp.spawnLevel3_3 = V(95, -5); sp.spawnLevel3_4 = V(105, 10);
		sp.spawnLevel4_1 = V(120, -40); sp.spawnLevel4_2 = V(120, -20); sp.spawnLevel4_3 = V(120, 20); sp.spawnLevel4_4 = V(120, 40);
		sp.spawnValues5_1 = V(75, -20); sp.spawnValues5_2 = V(85, -10); sp.spawnValues5_3 = V(95, 0);
		sp.spawnValues5_4 = V(105, 10); sp.spawnValues5_5 = V(90, 20); sp.spawnValues5_6 = V(80, -30);
		sp.spawnValues5_7 = V(60, -40); sp.spawnValues5_8 = V(65, -45); sp.spawnValues5_9 = V(70, -40);
		sp.spawnLevel6_1 = V(70, 0); sp.spawnLevel6_2 = V(80, -20); sp.spawnLevel6_3 = V(90, 20); sp.spawnLevel6_4 = V(100, 0);
		sp._bossCarSpawnPosition = V(110, -40);
		sp.spawnLevel7_1 = V(100, -35); sp.spawnLevel7_2 = V(105, -45); sp.spawnLevel7_3 = V(115, -35);
		sp.spawnLevel8_1 = V(75, -25); sp.spawnLevel8_2 = V(85, 25); sp.spawnLevel8_4 = V(95, -15); sp.spawnLevel8_5 = V(105, 15);
		sp.spawnLevel9_1 = V(90, -20); sp.spawnLevel9_2 = V(100, 20); sp.spawnLevel9_3 = V(110, 0);
		sp.spawnLevel9_4 = V(120, -10); sp.spawnLevel9_5 = V(120, 10);
		sp.spawnLevel10_1 = V(90, -30); sp.spawnLevel10_2 = V(100, -15); sp.spawnLevel10_3 = V(110, 0);
		sp.spawnLevel10_4 = V(100, 15); sp.spawnLevel10_5 = V(90, 30);
		sp.Oldman = V(60, 40); sp.ManStanding = V(65, -50); sp.Boy = V(70, 55);
		sp.civil_3 = V(75, 60); sp.civil_5 = V(50, -45); sp.civil_6 = V(80, -60);
		sp.civil_7 = V(85, 65); sp.civil_8 = V(90, -65); sp.civil_9 = V(95, 70); sp.civil_10 = V(100, -70);
		sp.civil_11 = V(105, 75); sp.civil_12 = V(110, -75); sp.civil_13 = V(45, 50); sp.civil_14 = V(40, -55);
		sp.civil_15 = V(115, 80); sp.civil_16 = V(120, -80);
	}

	/// <summary>Head, body and leg hit colliders, wider than the root's CharacterController.</summary>
	static void Unit(GameObject root, string tag, GameObject deadBody, GameObject hitEffect, AudioClip[] impacts)
	{
		// Reuses the CharacterController if one is already there, otherwise adds one; it is
		// centred 1 up with radius 0.25.
		CharacterController controller = root.GetComponent<CharacterController>() ?? root.AddComponent<CharacterController>();
		controller.center = new Vector3(0f, 1f, 0f);
		controller.radius = 0.25f;
		DamageManager damage = root.GetComponent<DamageManager>() ?? root.AddComponent<DamageManager>();
		damage.DeadBody = deadBody;
		// Taking each centre plus or minus half the height, the leg spans 0 to 0.6, the body 0.6
		// to 1.5 and the head 1.5 to 2.0 above the root.
		Part<Hit_Head>(root, "Head", tag, 1.75f, 0.5f, hitEffect, impacts);
		Part<Hit_Body>(root, "Body", tag, 1.05f, 0.9f, hitEffect, impacts);
		Part<Hit_Leg>(root, "Leg", tag, 0.3f, 0.6f, hitEffect, impacts);
	}

	/// <summary>
	/// Makes one hit part. T must derive from AS_BulletHiter so that the effect and sounds can be
	/// set on it.
	/// </summary>
	static void Part<T>(GameObject root, string name, string tag, float y, float height, GameObject hitEffect, AudioClip[] impacts) where T : AS_BulletHiter
	{
		GameObject part = Obj(name, root, new Vector3(0f, y, 0f));
		// The part takes the unit's tag. Game.Show skips objects whose parent has the same tag, so
		// parts are not listed as units.
		part.tag = tag;
		part.AddComponent<AudioSource>();
		T hit = part.AddComponent<T>();
		hit.ParticleHit = hitEffect;
		hit.Sounds = impacts;
		// The collider is read, not added. For Hit_Body, the RequireComponent attribute adds the
		// CapsuleCollider together with the script.
		CapsuleCollider box = part.GetComponent<CapsuleCollider>();
		box.radius = 0.5f;
		box.height = height;
	}

	/// <summary>
	/// A 10 by 20 by 10 box with its centre 10 up, so it stands from the building's origin up to a
	/// height of 20.
	/// </summary>
	static GameObject Building(string name, Vector3 position, GameObject hitEffect, AudioClip[] impacts)
	{
		GameObject building = Obj(name, null, position);
		building.tag = name;
		BoxCollider box = building.AddComponent<BoxCollider>();
		box.size = new Vector3(10f, 20f, 10f);
		box.center = new Vector3(0f, 10f, 0f);
		Hit_Normal hit = building.AddComponent<Hit_Normal>();
		hit.ParticleHit = hitEffect;
		hit.Sounds = impacts;
		return building;
	}

	/// <summary>The fire button: the current player's gun shoots along its aim.</summary>
	static void Fire()
	{
		// Looks up the Player-tagged object on each press, so it acts on the current player. If
		// there is none, pressing fire does nothing.
		GameObject player = GameObject.FindWithTag("Player");
		if (player)
			player.GetComponentInChildren<Gun>().Shoot();
	}

	static GameObject Obj(string name, GameObject parent) { return Obj(name, parent, Vector3.zero); }

	/// <summary>
	/// The parent is set before the local position, so the position is relative to the parent; with
	/// no parent it is in world space.
	/// </summary>
	static GameObject Obj(string name, GameObject parent, Vector3 localPosition)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = localPosition;
		return go;
	}

	/// <summary>
	/// A sprite plus a UIButton whose onClick list calls the handler; Game.Click finds the button
	/// by name and sends OnClick. Names repeat (BackBtn, Home, Restart), and since GameObject.Find
	/// skips inactive objects, only an active one can be found.
	/// </summary>
	static GameObject Button(string name, GameObject parent, EventDelegate.Callback handler)
	{
		GameObject go = Sprite(name, parent);
		go.AddComponent<UIButton>().onClick.Add(new EventDelegate(handler));
		return go;
	}

	static GameObject Sprite(string name, GameObject parent)
	{
		GameObject go = Obj(name, parent);
		go.AddComponent<UISprite>();
		return go;
	}

	static void Label(string name, GameObject parent, string text) { Obj(name, parent).AddComponent<UILabel>().text = text; }

	/// <summary>A stat bar: slider with its pulse tween, and the sprite the preview tints.</summary>
	static UISprite Bar(string name, GameObject parent)
	{
		// The bar root holds the slider and the tween. The returned sprite is a child whose name
		// is the bar's name with Foreground added.
		GameObject bar = Obj(name, parent);
		bar.AddComponent<UISlider>();
		TweenScale tween = bar.AddComponent<TweenScale>();
		tween.from = new Vector3(1.2f, 1.2f, 1f);
		tween.duration = 0.5f;
		// Disabled so that the pulse, from a scale of 1.2 over 0.5 seconds, does not play until
		// the tween is enabled.
		tween.enabled = false;
		return Obj(name + "Foreground", bar).AddComponent<UISprite>();
	}

	/// <summary>A prefab asset: built inactive, then taken out of the scene.</summary>
	static GameObject Prefab(string name, Action<GameObject> build)
	{
		GameObject root = new GameObject(name);
		// Made inactive before build adds scripts, so those scripts do not start running while the
		// prefab is being put together.
		root.SetActive(false);
		build(root);
		return Host.Prefab(root);
	}

	/// <summary>
	/// A blank clip that has only a name.
	/// </summary>
	static AudioClip Clip(string name) { return new AudioClip { name = name }; }

	static Vector3 V(float x, float z) { return new Vector3(x, 0f, z); }
}
