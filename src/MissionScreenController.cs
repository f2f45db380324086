/*
 * Runs a mission-select screen. Start caches labels and components found by object name, hides the
 * stat symbols, error line and upgrade button, and locks every level button; each Update then
 * shows the coin balance and unlocks and tints the buttons up to the saved progress. A level
 * button click goes to displayMissionDetail, which fills the texts, marks the equipped weapon's
 * stats against that level's thresholds and stores the choice with SceneManager.setMission.
 * startMission reads that choice back, applies the same weapon and stat checks, and either shows
 * the upgrade button or switches to the in-game UI and starts the level and spawning.
 */
using UnityEngine;

public class MissionScreenController : MonoBehaviour {
	/// <summary>
	/// Indexed from 0 up to the saved MISSION value by displayMissions, so it needs at least
	/// MISSION + 1 entries or the loop throws IndexOutOfRangeException; disableAllBtns locks every
	/// entry in Start.
	/// </summary>
	public GameObject[] _levelBtns;

	/// <summary>
	/// These three labels are filled by displayMissionDetail and cleared by Update while no mission
	/// is selected.
	/// </summary>
	UILabel _missionName;
	UILabel _missionDesc;
	UILabel _missionReward;
	/// <summary>
	/// Both come from objects found by name in Start; startMission calls StartMissionNow on the
	/// first and then StartSpawning on the second.
	/// </summary>
	Load_Level _loadLevel;
	Spawn_Position _spawnPosition;
	/// <summary>
	/// Shown only when startMission runs with no mission chosen; each detail click hides it again.
	/// </summary>
	GameObject _errorMsg;
	GUIController _gc;

	/// <summary>
	/// Activated together with _missionf, _missionc and _bloodSplash when a mission starts, just
	/// before this screen's own object is deactivated.
	/// </summary>
	public GameObject _ingameUI;
	public GameObject _missionf;
	public GameObject _missionc;
	public GameObject _bloodSplash;

	UILabel _totalCoins;

	/// <summary>
	/// Public, but Update overwrites it every frame with the UISprite components under LevelGrid,
	/// so an assigned value does not last. The order is GetComponentsInChildren's hierarchy order,
	/// and any nested UISprite counts too.
	/// </summary>
	public UISprite[] _levleSprites;
	/// <summary>
	/// Tint given to the sprites of unlocked levels.
	/// </summary>
	public Color _newColor;

	/// <summary>
	/// Hidden in Start and on each detail click; startMission shows it when the equipped gun1 has a
	/// stat below the selected level's threshold.
	/// </summary>
	GameObject _upgradeBtn;

	/// <summary>
	/// The GOOD set is shown by each level detail that changes the symbols; the BAD set then marks
	/// each stat below that level's threshold for gun1. Both sets are hidden in Start and when
	/// startMission runs.
	/// </summary>
	public GameObject _accuracySymbolGOOD;
	public GameObject _zoomSymbolGOOD;
	public GameObject _damageSymbolGOOD;
	public GameObject _clipSymbolGOOD;
	public GameObject _stabilitySymbolGOOD;

	public GameObject _accuracySymbolBAD;
	public GameObject _zoomSymbolBAD;
	public GameObject _damageSymbolBAD;
	public GameObject _clipSymbolBAD;
	public GameObject _stabilitySymbolBAD;

	// Use this for initialization
	void Start () {
		// GameObject.Find matches only active objects by name; if any of these is missing or lacks
		// the component, Start throws NullReferenceException.
		_missionName = GameObject.Find("MissionName").GetComponent<UILabel>();
		_missionDesc = GameObject.Find("MissionDesc").GetComponent<UILabel>();
		_missionReward = GameObject.Find("MissionReward").GetComponent<UILabel>();
		_loadLevel = GameObject.Find("GeneralScripts").GetComponent<Load_Level>();
		_spawnPosition = GameObject.Find("SpawnPosition").GetComponent<Spawn_Position>();

		_errorMsg = GameObject.Find("ErrorLine");
		// Kept hidden until startMission runs with no mission selected.
		_errorMsg.SetActive(false);

		_upgradeBtn = GameObject.Find("UpgradeBtn");
		_upgradeBtn.SetActive(false);

		_accuracySymbolGOOD.SetActive(false);
		_zoomSymbolGOOD.SetActive(false);
		_stabilitySymbolGOOD.SetActive(false);
		_clipSymbolGOOD.SetActive(false);
		_damageSymbolGOOD.SetActive(false);

		_accuracySymbolBAD.SetActive(false);
		_zoomSymbolBAD.SetActive(false);
		_stabilitySymbolBAD.SetActive(false);
		_clipSymbolBAD.SetActive(false);
		_damageSymbolBAD.SetActive(false);

		// Runs before the first Update, which re-enables the unlocked buttons, so levels above the
		// saved progress stay disabled.
		disableAllBtns();
	}
	
	// Update is called once per frame
	void Update () {
		// Looked up every frame and null-checked, so the coin label may be absent from the scene
		// without errors.
		GameObject _coinsObject = GameObject.Find("TotalCoins");
		_totalCoins = _coinsObject != null ? _coinsObject.GetComponent<UILabel>() : null;

		// LevelGrid is not null-checked; it must exist while this screen is active.
		_levleSprites = GameObject.Find("LevelGrid").GetComponentsInChildren<UISprite>();

		if(_totalCoins != null)
		{
			// Shows the store balance of the virtual currency with id currency_weapon.
			_totalCoins.text = Soomla.Store.StoreInventory.GetItemBalance("currency_weapon").ToString();
		}

		// Inclusive bound: PlayerPrefs.GetInt returns 0 when MISSION is unset, so sprite 0 is
		// tinted even with no saved progress; with MISSION = 2, sprites 0, 1 and 2 are. MISSION
		// must stay below the sprite count.
		for(int i = 0; i <= PlayerPrefs.GetInt("MISSION"); i++)
		{
			_levleSprites[i].color = _newColor;
		}

		// Mission 0 means nothing is selected yet; the texts are cleared each frame until a level
		// button sets a mission.
		if(SceneManager.getMission() == 0)
		{
			_missionName.text = string.Empty;
			_missionDesc.text = string.Empty;
			_missionReward.text = string.Empty;
		}

		// Re-enables the unlocked buttons every frame, after Start locked them all.
		displayMissions();
	
	}


	/// <summary>
	/// Same inclusive range as the tint loop: button 0 is unlocked with no saved progress, and
	/// buttons above MISSION stay as disableAllBtns left them.
	/// </summary>
	void displayMissions()
	{
		for(int i = 0; i <= PlayerPrefs.GetInt("MISSION"); i++)
		{
			_levelBtns[i].GetComponent<UIButton>().isEnabled = true;
			_levelBtns[i].GetComponentInChildren<UILabel>().enabled = true;
		}
	}

	/// <summary>
	/// Turns off both the click handling and the caption label of every level button.
	/// </summary>
	void disableAllBtns()
	{
		foreach(GameObject _levelBtn in _levelBtns)
		{
			_levelBtn.GetComponent<UIButton>().isEnabled = false;
			_levelBtn.GetComponentInChildren<UILabel>().enabled = false;
		}
	}

	/// <summary>
	/// Called from a level button, since it reads UIButton.current; the button's object name
	/// selects the mission. Each click starts by hiding the error line and the upgrade button.
	/// </summary>
	public void displayMissionDetail()
	{
		_errorMsg.SetActive(false);
		_upgradeBtn.SetActive(false);

		// Button names must match these strings exactly; a name that matches none leaves the
		// texts, symbols and selected mission unchanged.
		if(UIButton.current.name.Equals("Level1Btn"))
		{
			_missionName.text = "FIRST SHOT";
			_missionDesc.text = "Our Intel reported us one of the most wanted gang member of a local gang is on the streets with a gun. \n \n  Take your first shot and get into the business.";
			_missionReward.text = "REWARD : 1000 Coins";

			// Levels 1 to 3 show every stat as good with no weapon check, in line with
			// startMission's default case, which starts them without checks.
			_accuracySymbolGOOD.SetActive(true);
			_zoomSymbolGOOD.SetActive(true);
			_stabilitySymbolGOOD.SetActive(true);
			_clipSymbolGOOD.SetActive(true);
			_damageSymbolGOOD.SetActive(true);

			_accuracySymbolBAD.SetActive(false);
			_zoomSymbolBAD.SetActive(false);
			_stabilitySymbolBAD.SetActive(false);
			_clipSymbolBAD.SetActive(false);
			_damageSymbolBAD.SetActive(false);

			// The stored selection is what Update and startMission read back.
			SceneManager.setMission(1);
		}
		if(UIButton.current.name.Equals("Level2Btn"))
		{
			_missionName.text = "START CLEANING";
			_missionDesc.text = "We heard two most wanted criminals are on streets with gun. \n \n  Kill both of them and start cleaning.";
			_missionReward.text = "REWARD : 1000 Coins";

			_accuracySymbolGOOD.SetActive(true);
			_zoomSymbolGOOD.SetActive(true);
			_stabilitySymbolGOOD.SetActive(true);
			_clipSymbolGOOD.SetActive(true);
			_damageSymbolGOOD.SetActive(true);

			_accuracySymbolBAD.SetActive(false);
			_zoomSymbolBAD.SetActive(false);
			_stabilitySymbolBAD.SetActive(false);
			_clipSymbolBAD.SetActive(false);
			_damageSymbolBAD.SetActive(false);

			SceneManager.setMission(2);
		}

		else if(UIButton.current.name.Equals("Level3Btn"))
		{
			_missionName.text = "CLEAN THE AREA";
			_missionDesc.text = "Four men are looting the local restaurant. \n Your mission is to Kill all of them silently.";
			_missionReward.text = "REWARD : 1000 Coins";

			_accuracySymbolGOOD.SetActive(true);
			_zoomSymbolGOOD.SetActive(true);
			_stabilitySymbolGOOD.SetActive(true);
			_clipSymbolGOOD.SetActive(true);
			_damageSymbolGOOD.SetActive(true);

			_accuracySymbolBAD.SetActive(false);
			_zoomSymbolBAD.SetActive(false);
			_stabilitySymbolBAD.SetActive(false);
			_clipSymbolBAD.SetActive(false);
			_damageSymbolBAD.SetActive(false);

			SceneManager.setMission(3);
		}

		else if(UIButton.current.name.Equals("Level4Btn"))
		{
			_missionName.text = "KILL 10 MEN";
			_missionDesc.text = "Some prisoners have managed to escape the local prison. \n \n It’s time for you to Kill at least 10 before they run away.";
			_missionReward.text = "REWARD : 1000 Coins";

			// From level 4 on, symbols change only when gun1 is equipped; otherwise they keep what
			// the previous click set.
			if(Soomla.Store.StoreInventory.IsVirtualGoodEquipped("gun1"))
			{
				// Thresholds must match startMission case 4. PlayerPrefs.GetFloat returns 0 for an
				// unset key, so a stat never saved fails. Example: ACCURACY1 = 0.35 with the rest
				// at their thresholds makes this true, and only the accuracy BAD symbol is
				// switched on.
				if(PlayerPrefs.GetFloat("ACCURACY1")<0.4f||PlayerPrefs.GetFloat("ZOOM1")<0.4f||PlayerPrefs.GetFloat("CLIP1")<0.5f||PlayerPrefs.GetFloat("DAMAGE1")<0.3f)
				{
					_accuracySymbolGOOD.SetActive(true);
					_zoomSymbolGOOD.SetActive(true);
					_stabilitySymbolGOOD.SetActive(true);
					_clipSymbolGOOD.SetActive(true);
					_damageSymbolGOOD.SetActive(true);

					

					// Each failing stat switches on its own BAD symbol; STABILITY1 is not tested
					// at this level.
					if(PlayerPrefs.GetFloat("ACCURACY1")<0.4f)
						_accuracySymbolBAD.SetActive(true);
					if(PlayerPrefs.GetFloat("ZOOM1")<0.4f)
						_zoomSymbolBAD.SetActive(true);
					if(PlayerPrefs.GetFloat("CLIP1")<0.5f)
						_clipSymbolBAD.SetActive(true);
					if(PlayerPrefs.GetFloat("DAMAGE1")<0.3f)
						_damageSymbolBAD.SetActive(true);
				}
				else
				{
					_accuracySymbolGOOD.SetActive(true);
					_zoomSymbolGOOD.SetActive(true);
					_stabilitySymbolGOOD.SetActive(true);
					_clipSymbolGOOD.SetActive(true);
					_damageSymbolGOOD.SetActive(true);

					_accuracySymbolBAD.SetActive(false);
					_zoomSymbolBAD.SetActive(false);
					_stabilitySymbolBAD.SetActive(false);
					_clipSymbolBAD.SetActive(false);
					_damageSymbolBAD.SetActive(false);
				}
			}

			SceneManager.setMission(4);
		}
		
		else if(UIButton.current.name.Equals("Level5Btn"))
		{
			_missionName.text = "SILENT KILL";
			_missionDesc.text = "Time is running out, look for the gang security and silently kill them . \n \n Make sure you don’t let them trigger the alarm..";
			_missionReward.text = "REWARD : 1000 Coins";

			if(Soomla.Store.StoreInventory.IsVirtualGoodEquipped("gun1"))
			{
				// Level 5 raises the thresholds to 0.6, with 0.5 for DAMAGE1; these match
				// startMission case 5.
				if(PlayerPrefs.GetFloat("ACCURACY1")<0.6f||PlayerPrefs.GetFloat("ZOOM1")<0.6f||PlayerPrefs.GetFloat("CLIP1")<0.6f||PlayerPrefs.GetFloat("DAMAGE1")<0.5f)
				{
					_accuracySymbolGOOD.SetActive(true);
					_zoomSymbolGOOD.SetActive(true);
					_stabilitySymbolGOOD.SetActive(true);
					_clipSymbolGOOD.SetActive(true);
					_damageSymbolGOOD.SetActive(true);

					if(PlayerPrefs.GetFloat("ACCURACY1")<0.6f)
						_accuracySymbolBAD.SetActive(true);
					if(PlayerPrefs.GetFloat("ZOOM1")<0.6f)
						_zoomSymbolBAD.SetActive(true);
					if(PlayerPrefs.GetFloat("CLIP1")<0.6f)
						_clipSymbolBAD.SetActive(true);
					if(PlayerPrefs.GetFloat("DAMAGE1")<0.5f)
						_damageSymbolBAD.SetActive(true);
				}
				else
				{
					_accuracySymbolGOOD.SetActive(true);
					_zoomSymbolGOOD.SetActive(true);
					_stabilitySymbolGOOD.SetActive(true);
					_clipSymbolGOOD.SetActive(true);
					_damageSymbolGOOD.SetActive(true);

					_accuracySymbolBAD.SetActive(false);
					_zoomSymbolBAD.SetActive(false);
					_stabilitySymbolBAD.SetActive(false);
					_clipSymbolBAD.SetActive(false);
					_damageSymbolBAD.SetActive(false);
				}
			}

			SceneManager.setMission(5);
		}

		else if(UIButton.current.name.Equals("Level6Btn"))
		{
			_missionName.text = "SAVE THE WORLD";
			_missionDesc.text = "It is reported that an Enemy is about to kill an innocent civilian. Find and kill the enemy within 10 second or else the Mission Fails.";
			_missionReward.text = "REWARD : 1000 Coins";

			if(Soomla.Store.StoreInventory.IsVirtualGoodEquipped("gun1"))
			{
				// Level 6 adds STABILITY1 and raises the thresholds to 0.8, with 0.7 for DAMAGE1;
				// these match startMission case 6.
				if(PlayerPrefs.GetFloat("ACCURACY1")<0.8f||PlayerPrefs.GetFloat("ZOOM1")<0.8f||PlayerPrefs.GetFloat("CLIP1")<0.8f||PlayerPrefs.GetFloat("DAMAGE1")<0.7f||PlayerPrefs.GetFloat("STABILITY1")<0.8f)
				{
					_accuracySymbolGOOD.SetActive(true);
					_zoomSymbolGOOD.SetActive(true);
					_stabilitySymbolGOOD.SetActive(true);
					_clipSymbolGOOD.SetActive(true);
					_damageSymbolGOOD.SetActive(true);

					if(PlayerPrefs.GetFloat("ACCURACY1")<0.8f)
						_accuracySymbolBAD.SetActive(true);
					if(PlayerPrefs.GetFloat("ZOOM1")<0.8f)
						_zoomSymbolBAD.SetActive(true);
					if(PlayerPrefs.GetFloat("CLIP1")<0.8f)
						_clipSymbolBAD.SetActive(true);
					if(PlayerPrefs.GetFloat("DAMAGE1")<0.7f)
						_damageSymbolBAD.SetActive(true);
					if(PlayerPrefs.GetFloat("STABILITY1")<0.8f)
						_stabilitySymbolBAD.SetActive(true);
				}
				else
				{
					_accuracySymbolGOOD.SetActive(true);
					_zoomSymbolGOOD.SetActive(true);
					_stabilitySymbolGOOD.SetActive(true);
					_clipSymbolGOOD.SetActive(true);
					_damageSymbolGOOD.SetActive(true);

					_accuracySymbolBAD.SetActive(false);
					_zoomSymbolBAD.SetActive(false);
					_stabilitySymbolBAD.SetActive(false);
					_clipSymbolBAD.SetActive(false);
					_damageSymbolBAD.SetActive(false);
				}
			}

			SceneManager.setMission(6);
		}

		else if(UIButton.current.name.Equals("Level7Btn"))
		{
			_missionName.text = "HOLD THE BOSS";
			_missionDesc.text = "In a raid the leader of the local gang’s is escaping in a car.\n \n  Your mission is to kill the leader with a headshot before he escapes. ";
			_missionReward.text = "REWARD : 1000 Coins";

			if(Soomla.Store.StoreInventory.IsVirtualGoodEquipped("gun1"))
			{
				// Level 7 passes only when all five stats are at least 1; for example DAMAGE1 =
				// 0.99 turns on the damage BAD symbol. Matches startMission case 7.
				if(PlayerPrefs.GetFloat("ACCURACY1")<1f||PlayerPrefs.GetFloat("ZOOM1")<1f||PlayerPrefs.GetFloat("CLIP1")<1f||PlayerPrefs.GetFloat("DAMAGE1")<1f||PlayerPrefs.GetFloat("STABILITY1")<1f)
				{
					_accuracySymbolGOOD.SetActive(true);
					_zoomSymbolGOOD.SetActive(true);
					_stabilitySymbolGOOD.SetActive(true);
					_clipSymbolGOOD.SetActive(true);
					_damageSymbolGOOD.SetActive(true);

					if(PlayerPrefs.GetFloat("ACCURACY1")<1f)
						_accuracySymbolBAD.SetActive(true);
					if(PlayerPrefs.GetFloat("ZOOM1")<1f)
						_zoomSymbolBAD.SetActive(true);
					if(PlayerPrefs.GetFloat("CLIP1")<1f)
						_clipSymbolBAD.SetActive(true);
					if(PlayerPrefs.GetFloat("DAMAGE1")<1f)
						_damageSymbolBAD.SetActive(true);
					if(PlayerPrefs.GetFloat("STABILITY1")<1f)
						_stabilitySymbolBAD.SetActive(true);
				}
				else
				{
					_accuracySymbolGOOD.SetActive(true);
					_zoomSymbolGOOD.SetActive(true);
					_stabilitySymbolGOOD.SetActive(true);
					_clipSymbolGOOD.SetActive(true);
					_damageSymbolGOOD.SetActive(true);

					_accuracySymbolBAD.SetActive(false);
					_zoomSymbolBAD.SetActive(false);
					_stabilitySymbolBAD.SetActive(false);
					_clipSymbolBAD.SetActive(false);
					_damageSymbolBAD.SetActive(false);
				}
			}

			SceneManager.setMission(7);
		}
		
		else if(UIButton.current.name.Equals("Level8Btn"))
		{
			_missionName.text = "GIVE COVER";
			_missionDesc.text = "Secure the truck, full of ammunition passing through the local mafia’s hub. \n \n  Your mission is to give cover to the truck by killing the gang members.";
			_missionReward.text = "REWARD : 1000 Coins";

			// Levels 8 to 10 test only whether gun2 is equipped, with no stat thresholds.
			if(Soomla.Store.StoreInventory.IsVirtualGoodEquipped("gun2"))
			{
				_accuracySymbolGOOD.SetActive(true);
				_zoomSymbolGOOD.SetActive(true);
				_stabilitySymbolGOOD.SetActive(true);
				_clipSymbolGOOD.SetActive(true);
				_damageSymbolGOOD.SetActive(true);

				_accuracySymbolBAD.SetActive(false);
				_zoomSymbolBAD.SetActive(false);
				_stabilitySymbolBAD.SetActive(false);
				_clipSymbolBAD.SetActive(false);
				_damageSymbolBAD.SetActive(false);
			}
			else
			{
				// The GUIController is looked up only when the message is needed.
				_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
				_gc.showMsg("Buy & Equip New Weapon To Compete This Level.");
			}

			// The mission is stored even without gun2; startMission case 8 then starts nothing.
			SceneManager.setMission(8);
		}

		else if(UIButton.current.name.Equals("Level9Btn"))
		{
			_missionName.text = "KILL BIG FISHES";
			_missionDesc.text = "A meeting is being held between 2 local gang leaders. You have to kill the leaders before you get spotted. \n \n  Make sure the leader’s don’t escape.";
			_missionReward.text = "REWARD : 1000 Coins";

			if(Soomla.Store.StoreInventory.IsVirtualGoodEquipped("gun2"))
			{
				_accuracySymbolGOOD.SetActive(true);
				_zoomSymbolGOOD.SetActive(true);
				_stabilitySymbolGOOD.SetActive(true);
				_clipSymbolGOOD.SetActive(true);
				_damageSymbolGOOD.SetActive(true);

				_accuracySymbolBAD.SetActive(false);
				_zoomSymbolBAD.SetActive(false);
				_stabilitySymbolBAD.SetActive(false);
				_clipSymbolBAD.SetActive(false);
				_damageSymbolBAD.SetActive(false);
			}
			else
			{
				_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
				_gc.showMsg("Buy & Equip New Weapon To Compete This Level.");
			}

			SceneManager.setMission(9);
		}
		
		else if(UIButton.current.name.Equals("Level10Btn"))
		{
			_missionName.text = "SNIPER BATTLE";
			_missionDesc.text = "Your mission is to find kill five snipers with a headshot before the time runs out. \n A miss hit will lead to mission fail. So, be carefull.";
			_missionReward.text = "REWARD : 1000 Coins";

			if(Soomla.Store.StoreInventory.IsVirtualGoodEquipped("gun2"))
			{
				_accuracySymbolGOOD.SetActive(true);
				_zoomSymbolGOOD.SetActive(true);
				_stabilitySymbolGOOD.SetActive(true);
				_clipSymbolGOOD.SetActive(true);
				_damageSymbolGOOD.SetActive(true);

				_accuracySymbolBAD.SetActive(false);
				_zoomSymbolBAD.SetActive(false);
				_stabilitySymbolBAD.SetActive(false);
				_clipSymbolBAD.SetActive(false);
				_damageSymbolBAD.SetActive(false);
			}
			else
			{
				_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
				_gc.showMsg("Buy & Equip New Weapon To Compete This Level.");
			}

			SceneManager.setMission(10);
		}

		
	}

	/// <summary>
	/// Reached after a level has been chosen. It hides all stat symbols first, whatever the
	/// outcome, and sets GUIController.playStart to true even when no mission is selected.
	/// </summary>
	public void startMission()
	{
		GUIController.playStart = true;

		_accuracySymbolGOOD.SetActive(false);
		_zoomSymbolGOOD.SetActive(false);
		_stabilitySymbolGOOD.SetActive(false);
		_clipSymbolGOOD.SetActive(false);
		_damageSymbolGOOD.SetActive(false);

		_accuracySymbolBAD.SetActive(false);
		_zoomSymbolBAD.SetActive(false);
		_stabilitySymbolBAD.SetActive(false);
		_clipSymbolBAD.SetActive(false);
		_damageSymbolBAD.SetActive(false);

		// No selection: only the error line is shown and no scene object is touched.
		if(SceneManager.getMission() == 0)
		{
		   _errorMsg.SetActive(true);
		}
		else
		{
			// As GUIController.startMission does: Home and the pause menu leave the bases and the
			// view as the last mission did, and StartMissionNow finds the bases by tag.
			_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
			// Player and bases are activated before the checks below, so they stay active even
			// when the upgrade button is shown instead of a start.
			_gc._player.SetActive(true);
			_loadLevel.Base2.SetActive(true);
			_loadLevel.Base3.SetActive(true);
			_loadLevel.Base4.SetActive(true);
			_loadLevel.Grey_building.SetActive(true);
			_loadLevel.Orange_tower.SetActive(true);
			_loadLevel.Base.SetActive(true);

			// Missions 4 to 7 gate gun1 on the same thresholds as displayMissionDetail; 8 to 10
			// need gun2; every other value, including 1 to 3, starts at once in the default case.
			// If no qualifying weapon is equipped, nothing starts and no message is shown here.
			switch(SceneManager.getMission())
			{
			case 4:
				if(Soomla.Store.StoreInventory.IsVirtualGoodEquipped("gun1"))
				{
					// A failing stat shows the upgrade button and leaves this screen open; passing
					// all thresholds starts the mission.
					if(PlayerPrefs.GetFloat("ACCURACY1")<0.4f||PlayerPrefs.GetFloat("ZOOM1")<0.4f||PlayerPrefs.GetFloat("CLIP1")<0.5f||PlayerPrefs.GetFloat("DAMAGE1")<0.3f)
					{
						Debug.Log("ERROR!! UPGRADE PLEASE");
						_upgradeBtn.SetActive(true);
					}
					else
					{
						// Start sequence used by every branch: show the in-game UI and mission
						// overlays, hide this screen, then StartMissionNow before StartSpawning.
						// Deactivating this object does not end the method, so the two calls after
						// it still run.
						_ingameUI.SetActive(true);
						_missionc.SetActive(true);
						_missionf.SetActive(true);
						_bloodSplash.SetActive(true);
						this.gameObject.SetActive(false);
						_loadLevel.StartMissionNow();
						_spawnPosition.StartSpawning();
					}
				}

				// gun2 starts missions 4 to 7 with no stat checks.
				if(Soomla.Store.StoreInventory.IsVirtualGoodEquipped("gun2"))
				{
					_ingameUI.SetActive(true);
					_missionc.SetActive(true);
					_missionf.SetActive(true);
					_bloodSplash.SetActive(true);
					this.gameObject.SetActive(false);
					_loadLevel.StartMissionNow();
					_spawnPosition.StartSpawning();
				}
				break;
			// Same flow as case 4, with level 5's thresholds.
			case 5:
				if(Soomla.Store.StoreInventory.IsVirtualGoodEquipped("gun1"))
				{
					if(PlayerPrefs.GetFloat("ACCURACY1")<0.6f||PlayerPrefs.GetFloat("ZOOM1")<0.6f||PlayerPrefs.GetFloat("CLIP1")<0.6f||PlayerPrefs.GetFloat("DAMAGE1")<0.5f)
					{
						_upgradeBtn.SetActive(true);
					}
					else
					{
						_ingameUI.SetActive(true);
						_missionc.SetActive(true);
						_missionf.SetActive(true);
						_bloodSplash.SetActive(true);
						this.gameObject.SetActive(false);
						_loadLevel.StartMissionNow();
						_spawnPosition.StartSpawning();
					}
				}

				if(Soomla.Store.StoreInventory.IsVirtualGoodEquipped("gun2"))
				{
					_ingameUI.SetActive(true);
					_missionc.SetActive(true);
					_missionf.SetActive(true);
					_bloodSplash.SetActive(true);
					this.gameObject.SetActive(false);
					_loadLevel.StartMissionNow();
					_spawnPosition.StartSpawning();
				}
				break;
			// Same flow as case 4, with level 6's thresholds including STABILITY1.
			case 6:
				if(Soomla.Store.StoreInventory.IsVirtualGoodEquipped("gun1"))
				{
					if(PlayerPrefs.GetFloat("ACCURACY1")<0.8f||PlayerPrefs.GetFloat("ZOOM1")<0.8f||PlayerPrefs.GetFloat("CLIP1")<0.8f||PlayerPrefs.GetFloat("DAMAGE1")<0.7f||PlayerPrefs.GetFloat("STABILITY1")<0.8f)
					{
						_upgradeBtn.SetActive(true);
					}
					else
					{
						_ingameUI.SetActive(true);
						_missionc.SetActive(true);
						_missionf.SetActive(true);
						_bloodSplash.SetActive(true);
						this.gameObject.SetActive(false);
						_loadLevel.StartMissionNow();
						_spawnPosition.StartSpawning();
					}
				}

				if(Soomla.Store.StoreInventory.IsVirtualGoodEquipped("gun2"))
				{
					_ingameUI.SetActive(true);
					_missionc.SetActive(true);
					_missionf.SetActive(true);
					_bloodSplash.SetActive(true);
					this.gameObject.SetActive(false);
					_loadLevel.StartMissionNow();
					_spawnPosition.StartSpawning();
				}
				break;
			// Same flow as case 4, requiring every gun1 stat to be at least 1.
			case 7:
				if(Soomla.Store.StoreInventory.IsVirtualGoodEquipped("gun1"))
				{
					if(PlayerPrefs.GetFloat("ACCURACY1")<1f||PlayerPrefs.GetFloat("ZOOM1")<1f||PlayerPrefs.GetFloat("CLIP1")<1f||PlayerPrefs.GetFloat("DAMAGE1")<1f||PlayerPrefs.GetFloat("STABILITY1")<1f)
					{
						Debug.Log("ERROR!! UPGRADE PLEASE");
						_upgradeBtn.SetActive(true);
					}
					else
					{
						_ingameUI.SetActive(true);
						_missionc.SetActive(true);
						_missionf.SetActive(true);
						_bloodSplash.SetActive(true);
						this.gameObject.SetActive(false);
						_loadLevel.StartMissionNow();
						_spawnPosition.StartSpawning();
					}
				}

				if(Soomla.Store.StoreInventory.IsVirtualGoodEquipped("gun2"))
				{
					_ingameUI.SetActive(true);
					_missionc.SetActive(true);
					_missionf.SetActive(true);
					_bloodSplash.SetActive(true);
					this.gameObject.SetActive(false);
					_loadLevel.StartMissionNow();
					_spawnPosition.StartSpawning();
				}
				break;
			// Without gun2 nothing happens here; the hint was already shown when the level 8
			// detail set this mission.
			case 8:
				if(Soomla.Store.StoreInventory.IsVirtualGoodEquipped("gun2"))
				{
					_ingameUI.SetActive(true);
					_missionc.SetActive(true);
					_missionf.SetActive(true);
					_bloodSplash.SetActive(true);
					this.gameObject.SetActive(false);
					_loadLevel.StartMissionNow();
					_spawnPosition.StartSpawning();
				}
				break;
			case 9:
				if(Soomla.Store.StoreInventory.IsVirtualGoodEquipped("gun2"))
				{
					_ingameUI.SetActive(true);
					_missionc.SetActive(true);
					_missionf.SetActive(true);
					_bloodSplash.SetActive(true);
					this.gameObject.SetActive(false);
					_loadLevel.StartMissionNow();
					_spawnPosition.StartSpawning();
				}
				break;
			case 10:
				if(Soomla.Store.StoreInventory.IsVirtualGoodEquipped("gun2"))
				{
					_ingameUI.SetActive(true);
					_missionc.SetActive(true);
					_missionf.SetActive(true);
					_bloodSplash.SetActive(true);
					this.gameObject.SetActive(false);
					_loadLevel.StartMissionNow();
					_spawnPosition.StartSpawning();
				}
				break;
			// Missions 1 to 3 and any value outside 4 to 10 start without weapon or stat checks.
			default:
				_ingameUI.SetActive(true);
				_missionc.SetActive(true);
				_missionf.SetActive(true);
				_bloodSplash.SetActive(true);
				this.gameObject.SetActive(false);
				_loadLevel.StartMissionNow();
				_spawnPosition.StartSpawning();
				break;
			}
		}
	}
}
