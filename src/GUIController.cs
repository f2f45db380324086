/*
 * Drives the game's menus and in-game screens by switching UI GameObjects on and off from button
 * handlers. It also resets the mission state held in other classes' static fields when a mission
 * starts, restarts or ends. Start finds scene objects by name, starts the menu music and
 * initializes the ad wrapper. Update keeps Time.timeScale in step with _timeScale1, grants a
 * pending video reward and swaps the social buttons by login state. The integer x records where a
 * Back or Escape press should lead, and pause and resume share the player reference and the list
 * of muted enemy audio sources, so resume expects a prior pause.
 */
using UnityEngine;
using Soomla.Store;
using Soomla.Profile;

public class GUIController : MonoBehaviour {
	
	/// <summary>
	/// Static, so it is shared across instances and read through the class; it is true from a
	/// mission start until nextMission, home or backToMainMenufromPause clears it, and Update
	/// ignores Escape while it is true.
	/// </summary>
	public static bool playStart;
	/// <summary>
	/// Set true by every mission start path, resume and nextMission, and false by pause; this class
	/// only writes it.
	/// </summary>
	public bool _joystickCheck = false;
	public GameObject menuUI;
	public GameObject missionUI;
	public GameObject shopUI;
	public GameObject weaponUI;
	public GameObject weaponScene;
	public GameObject pauseUI;
	public GameObject optionUI;
	public GameObject inGameUI;
	public GameObject _MsgUI;
	/// <summary>
	/// The GOOD and BAD symbols for the five weapon stats are all switched off together by
	/// backToWeapons.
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
	public GameObject missionComplete;
	public GameObject missionFailed;
	public GameObject BloodSplash;
	public GameObject _player;
	public Load_Level _loadLevel;
	public Spawn_Position _spawnPosition;
	/// <summary>
	/// Fetched by name in showMsg each time a message is shown.
	/// </summary>
	UILabel _msgLabel;
	public GameObject Ui_missioncompleted;
	public GameObject Ui_missionFailed;
	public GameObject UI_RateusScreen;
	/// <summary>
	/// Records where Back or Escape leads: shop and option buttons set 1 or 2, play sets 3,
	/// missionsScreen sets 4 and backToMenu sets 0; back acts only on 1 and 2, Escape only on 2 and
	/// 4.
	/// </summary>
	public int x;
	
	public GameObject _fbLogin;
	public GameObject _fbLike;
	public GameObject _fbInvite;
	
	AudioSource audiosource;
	public AudioClip _uiBackgroundSound;
	public AudioClip _gameplaySound;
	
	/// <summary>
	/// Copied into Time.timeScale every frame by Update; pause clears it, while the mission start
	/// paths, resume, nextMission and backToMainMenufromPause set it.
	/// </summary>
	public bool _timeScale1;
	/// <summary>
	/// Filled by pause with the AudioSource of each enemy present at that moment, and walked by
	/// resume over the first _arraylength entries, so both must come from the same pause.
	/// </summary>
	public AudioSource[] _audiosourceArray;
	public int _arraylength;
	
	public GameObject homeButton;
	public GameObject nextButton;
	/// <summary>
	/// The SpawnPosition object; play and the mission start paths activate it and the menu returns
	/// deactivate it, and it is looked up in Start while still active because GameObject.Find skips
	/// inactive objects.
	/// </summary>
	public GameObject Sm;
	// Use this for initialization
	void Start () 
	{   Sm = GameObject.Find ("SpawnPosition");
		// Clears the static restart flag, which would otherwise keep a value set by an earlier
		// instance in the same run.
		restartFromPause = 0;
		_timeScale1 = true;
		// This one AudioSource carries both menu and gameplay music; each screen change swaps its
		// clip and volume and restarts it.
		audiosource = GetComponent<AudioSource> ();
		//setting ui background sound
		audiosource.audio.clip = _uiBackgroundSound;
		audiosource.volume = 1.0f;
		audiosource.Play ();
		
		// These lookups go by name and only find active objects, so GeneralScripts, SpawnPosition,
		// both result panels and RateUsScreen must be active when the scene loads; the result
		// panels are hidden just after being stored.
		_loadLevel = GameObject.Find ("GeneralScripts").GetComponent<Load_Level>();
		_spawnPosition = GameObject.Find("SpawnPosition").GetComponent<Spawn_Position>();
		Ui_missioncompleted = GameObject.Find("UI_MissionComplete");
		Ui_missionFailed = GameObject.Find ("UI_MissionFailed");
		UI_RateusScreen = GameObject.Find("RateUsScreen");
		
		// Kept so restartMission and the rate-us handlers can show these buttons again.
		homeButton = GameObject.Find ("Home");
		nextButton = GameObject.Find ("Next");
		
		Ui_missionFailed.SetActive (false);
		Ui_missioncompleted.SetActive (false);
		_MsgUI.SetActive(false);
		
		
		playStart = false;
		
		
		// sAutoAuthenticate is static and starts true, so GameManager authentication runs on the
		// first Start of the run only, even if this component is created again later.
		if (sAutoAuthenticate == true) {
			GameManager.Instance.Authenticate ();
			sAutoAuthenticate = false;
			
			
		}
		// Each later showAd in this class is followed by loadAd to fetch the next ad.
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.loadAd();
	}
	
	/// <summary>
	/// Initialized when the class loads, before any Start, so the check in Start sees true the
	/// first time.
	/// </summary>
	private static bool sAutoAuthenticate = true;
	
	
	// Update is called once per frame
	void Update () 
	{
		// While _timeScale1 is false, the game clock is forced back to zero every frame, so
		// anything else that changes Time.timeScale during pause is overridden on the next frame.
		// Once it is true again, the clock runs at normal speed.
		Time.timeScale = _timeScale1 ? 1 : 0;
		
		//adding reward
		try {
			
			// Raised by onAdViewedEvent after a full video view and handled once here: 1000 of the
			// first currency in StoreInfo is given and the flag cleared, so later frames give
			// nothing.
			if(addReward){
				StoreInventory.GiveItem(StoreInfo.Currencies[0].ItemId,1000);
				SoomlaUtils.LogDebug("SOOMLA ExampleEventHandler", ("Currency balance:" + StoreInventory.GetItemBalance(StoreInfo.Currencies[0].ItemId)));
				addReward = false;
			}
			
			
		} catch (VirtualItemNotFoundException e){
			// A missing currency item is logged and also shown to the player through the message
			// panel.
			SoomlaUtils.LogError("SOOMLA ExampleEventHandler", e.Message);
			showMsg(e.Message);
		}
		//back button pressed
		if(Input.GetKeyDown(KeyCode.Escape) && !playStart)
		{
			// The second test reads x after this block changes it, so a press with x at 2 runs
			// both blocks and ends with the weapon screen up and x at 3.
			if(x == 2)
			{
				weaponUI.SetActive(true);
				weaponScene.SetActive(true);
				menuUI.SetActive(false);
				missionUI.SetActive(false);
				optionUI.SetActive(false);
				shopUI.SetActive(false);
				_MsgUI.SetActive(false);
				_videoLine.SetActive(false);
				x = 4;
				
			}
			if(x == 4)
			{
				// GameObject.Find only returns an active object, so the upgrade button is hidden
				// only while it is showing, and the null check covers the case where it is not.
				GameObject _upgradeBtn = GameObject.Find("UpgradeBtn");
				if(_upgradeBtn != null)
				{
					_upgradeBtn.SetActive(false);
				}
				weaponUI.SetActive(true);
				weaponScene.SetActive(true);
				menuUI.SetActive(false);
				missionUI.SetActive(false);
				optionUI.SetActive(false);
				shopUI.SetActive(false);
				_MsgUI.SetActive(false);
				_videoLine.SetActive(false);
				x = 3;
				
			}
		}
		
		//facebook done
		if (Soomla.Profile.SoomlaProfile.IsLoggedIn (Soomla.Profile.Provider.FACEBOOK))
		{
			// Runs every frame: while the Facebook provider reports a login, the login button is
			// hidden and like and invite are shown, otherwise the reverse.
			_fbLogin.SetActive (false);
			_fbLike.SetActive (true);
			_fbInvite.SetActive(true);
			
			
			
		} 
		else 
		{
			_fbLogin.SetActive (true);
			_fbLike.SetActive (false);
			_fbInvite.SetActive(false);
			
			
		}
		
		
		
	}
	
	
	//when play is clicked on main menu
	public void play()
	{
		// Opens the weapon screen rather than a mission; x becomes 3, so neither back nor Escape
		// acts until another screen changes it.
		Sm.SetActive (true);
		menuUI.SetActive (false);
		optionUI.SetActive (false);
		shopUI.SetActive (false);
		
		weaponUI.SetActive(true);
		weaponScene.SetActive(true);
		x = 3;
		
	}
	
	//start mission having music,player,spawning of enemies
	public void startMission()
	{
		// Starts a mission in a fixed order: gameplay music at volume 0.2, clock running, player
		// and level pieces shown, leftover tagged actors from an earlier run destroyed, then
		// StartMissionNow and StartSpawning, then the shared static counters reset.
		Sm.SetActive (true);
		//playing gameplay sound
		
		audiosource.audio.clip = _gameplaySound;
		audiosource.volume = 0.2f;
		audiosource.Play ();
		
		_timeScale1 = true;
		
		_player.SetActive (true);
		_loadLevel.Base2.SetActive (true);
		
		_loadLevel.Base3.SetActive (true);
		
		_loadLevel.Base4.SetActive (true);
		_loadLevel.Grey_building.SetActive (true);
		_loadLevel.Orange_tower.SetActive (true);
		_loadLevel.Base.SetActive (true);
		
		
		// Both result panels are turned on at every mission start; Start, home and nextMission
		// hide them.
		Ui_missionFailed.SetActive (true);
		Ui_missioncompleted.SetActive (true);
		
		
		playStart = true;
		
		// The tagged objects are collected before anything new spawns, so actors created by
		// StartMissionNow and StartSpawning below are not in these arrays; Destroy itself only
		// takes effect at the end of the frame.
		GameObject[] _enemyarray= GameObject.FindGameObjectsWithTag("Enemy");
		
		GameObject[] _chopperarr = GameObject.FindGameObjectsWithTag("Boss");
		GameObject[] _civillianarray= GameObject.FindGameObjectsWithTag("Civilian");
		
		
		foreach (GameObject _enemy in _enemyarray) {
			
			Destroy(_enemy);
		}
		
		foreach(GameObject  _chopper in _chopperarr)
		{
			Destroy(_chopper);
		}
		
		
		foreach (GameObject _civil in _civillianarray) {
			
			Destroy(_civil);
		}
		
		// FindGameObjectWithTag returns a single object, so only one Player-tagged and one
		// BossCar-tagged object is removed per call.
		Destroy( GameObject.FindGameObjectWithTag("Player"));
		
		Destroy( GameObject.FindGameObjectWithTag("BossCar"));
		// The WalkingPoint object is removed only when the stored mission number is 2.
		if(SceneManager.getMission()==2)
			Destroy (GameObject.FindGameObjectWithTag("WalkingPoint"));
		
		menuUI.SetActive(false);
		optionUI.SetActive (false);
		weaponUI.SetActive (false);
		weaponScene.SetActive(false);
		inGameUI.SetActive (true);
		pauseUI.SetActive (false);
		// Re-applies the current mission number through setMission before the level starts.
		SceneManager.setMission(SceneManager.getMission());
		
		
		_loadLevel.StartMissionNow ();
		_spawnPosition.StartSpawning ();
		
		_joystickCheck = true;
		shopUI.SetActive (false);
		BloodSplash.SetActive (true);
		
		// These counters, kill tallies and per-mission flags are static fields in other classes
		// and persist between missions, so every start and exit path resets the same list; a field
		// added to one path needs adding to restartMissionFromPause, restartMission, nextMission,
		// backToMainMenufromPause and home as well.
		ScoreManager.Score = 0;
		Hit_Head._headShot = 0;
		Hit_Head._bossKillsHead = 0;
		Hit_Body._bodyShot = 0;
		Hit_Body._bossKillsBody = 0;
		Hit_Leg._legShot = 0;
		Hit_Leg._bossKillsLeg = 0;
		Hit_Leg._runAnimation1 = 0;
		Hit_Body._runAnimation = 0;
		Spawn_Position.check = 0;
		Enemy_Stand._fireAnimtion = 0;
		Enemy_Stand._instantiateEnemy = 0;
		Enemy_Stand._missionFiveEnd = 0;
		Enemy_Stand._missionNineEnd = 0;
		ScoreManager._missHit = 0;
		ScoreManager._missRatio = 0;
		ScoreManager._accuracy = 0;
		Enemy._missionFiveEnd = 0;
		Enemy2_Stand._fireAnimtion = 0;
		Enemy2_Stand._missionNineEnd = 0;
		Enemy2_Stand._missionFiveEnd = 0;
		Player_Health._snipeAnimation = 0;
		Boss_run._missionNineEnd = 0;
		Hit_civilian._missionfailed = 0;
		Siren_Alarm._alarmActivated = 0;
		// Wheel and truck speeds return to 32 and 20, the values every reset path restores, rather
		// than to 0.
		Wheel_Rotation._wheelSpeed = 32;
		Truck_Movement.TruckSpeed = 20;
		
		Enemy_Stand.state = 0;
		Enemy2_Stand.state = 0;
		Enemy.state = 0;
		Enemy2_Walk.state = 0;
		
		// onetimeplay goes back to 1 while the other flags in this list go to 0.
		EndGameSoundController.onetimeplay = 1;
		Siren_Alarm._oneTimePlay = 0;
		// The rate-us screen is turned on at each mission start and each return to the menus;
		// laterRateUs and RateUs hide it.
		UI_RateusScreen.SetActive(true);
		
	}
	
	// Start mission on pause screen restart button
	public void restartMissionFromPause()
	{
		// Set to 1 only on the restart-from-pause path. StartMissionNow sets it back to 0, and the
		// spawner's running routines are stopped below.
		restartFromPause = 1;
		//playing gameplay sound
		
		audiosource.audio.clip = _gameplaySound;
		audiosource.volume = 0.2f;
		audiosource.Play ();
		
		_timeScale1 = true;
		
		// Follows the same sequence as startMission, except that the ArmyTruck is also destroyed
		// and the spawner's coroutines are stopped before StartSpawning.
		_player.SetActive (true);
		_loadLevel.Base2.SetActive (true);
		
		_loadLevel.Base3.SetActive (true);
		
		_loadLevel.Base4.SetActive (true);
		_loadLevel.Grey_building.SetActive (true);
		_loadLevel.Orange_tower.SetActive (true);
		_loadLevel.Base.SetActive (true);
		
		Ui_missionFailed.SetActive (true);
		Ui_missioncompleted.SetActive (true);
		
		playStart = true;
		
		GameObject[] _enemyarray = GameObject.FindGameObjectsWithTag("Enemy");
		
		GameObject[] _chopperarr = GameObject.FindGameObjectsWithTag("Boss");
		GameObject[] _civillianarray= GameObject.FindGameObjectsWithTag("Civilian");
		
		foreach (GameObject _enemy in _enemyarray) {
			
			Destroy(_enemy);
		}
		
		foreach(GameObject  _chopper in _chopperarr)
		{
			Destroy(_chopper);
		}
		
		
		foreach (GameObject _civil in _civillianarray) { 
			Destroy(_civil);
		}
		
		Destroy( GameObject.FindGameObjectWithTag("Player"));
		
		Destroy( GameObject.FindGameObjectWithTag("BossCar"));
		Destroy (GameObject.FindGameObjectWithTag("ArmyTruck"));
		if(SceneManager.getMission()==2)
			Destroy (GameObject.FindGameObjectWithTag("WalkingPoint"));
		
		menuUI.SetActive(false);
		optionUI.SetActive (false);
		weaponUI.SetActive (false);
		weaponScene.SetActive(false);
		inGameUI.SetActive (true);
		pauseUI.SetActive (false);
		SceneManager.setMission(SceneManager.getMission());
		
		
		_loadLevel.StartMissionNow ();
		// StopAllCoroutines ends only coroutines started on the Spawn_Position component, so
		// routines left from the paused run do not continue alongside the ones StartSpawning
		// begins.
		_spawnPosition.StopAllCoroutines ();
		_spawnPosition.StartSpawning ();
		
		_joystickCheck = true;
		shopUI.SetActive (false);
		BloodSplash.SetActive (true);
		
		ScoreManager.Score = 0;
		Hit_Head._headShot = 0;
		Hit_Head._bossKillsHead = 0;
		Hit_Body._bodyShot = 0;
		Hit_Body._bossKillsBody = 0;
		Hit_Leg._legShot = 0;
		Hit_Leg._bossKillsLeg = 0;
		Hit_Leg._runAnimation1 = 0;
		Hit_Body._runAnimation = 0;
		Spawn_Position.check = 0;
		Enemy_Stand._fireAnimtion = 0;
		Enemy_Stand._instantiateEnemy = 0;
		Enemy_Stand._missionFiveEnd = 0;
		Enemy_Stand._missionNineEnd = 0;
		ScoreManager._missHit = 0;
		ScoreManager._missRatio = 0;
		ScoreManager._accuracy = 0;
		Enemy._missionFiveEnd = 0;
		Enemy2_Stand._fireAnimtion = 0;
		Enemy2_Stand._missionNineEnd = 0;
		Enemy2_Stand._missionFiveEnd = 0;
		Player_Health._snipeAnimation = 0;
		Boss_run._missionNineEnd = 0;
		Hit_civilian._missionfailed = 0;
		Siren_Alarm._alarmActivated = 0;
		Wheel_Rotation._wheelSpeed = 32;
		Truck_Movement.TruckSpeed = 20;
		
		Enemy_Stand.state = 0;
		Enemy2_Stand.state = 0;
		Enemy.state = 0;
		Enemy2_Walk.state = 0;
		EndGameSoundController.onetimeplay = 1;
		Siren_Alarm._oneTimePlay = 0;
		UI_RateusScreen.SetActive(true);
	}
	
	//RESTART MISSION
	public void restartMission()
	{
		// Used from the result screens: unlike restartMissionFromPause, it leaves pauseUI, the
		// player object and restartFromPause untouched, and it shows the Home and Next buttons
		// again.
		_timeScale1 = true;
		audiosource.audio.clip = _gameplaySound;
		audiosource.volume = 0.2f;
		audiosource.Play ();
		
		_loadLevel.Base2.SetActive (true);
		
		_loadLevel.Base3.SetActive (true);
		
		_loadLevel.Base4.SetActive (true);
		_loadLevel.Grey_building.SetActive (true);
		_loadLevel.Orange_tower.SetActive (true);
		_loadLevel.Base.SetActive (true);
		
		
		GameObject[] _enemyarray = GameObject.FindGameObjectsWithTag("Enemy");
		
		GameObject[] _chopperarr = GameObject.FindGameObjectsWithTag("Boss");
		GameObject[] _civillianarray= GameObject.FindGameObjectsWithTag("Civilian");
		
		foreach (GameObject _enemy in _enemyarray) {
			
			Destroy(_enemy);
		}
		
		foreach(GameObject  _chopper in _chopperarr)
		{
			Destroy(_chopper);
		}
		
		
		foreach (GameObject _civil in _civillianarray) {
			
			Destroy(_civil);
		}
		
		Destroy( GameObject.FindGameObjectWithTag("Player"));
		
		Destroy( GameObject.FindGameObjectWithTag("BossCar"));
		Destroy (GameObject.FindGameObjectWithTag("ArmyTruck"));
		if(SceneManager.getMission()==2)
			Destroy (GameObject.FindGameObjectWithTag("WalkingPoint"));
		
		
		menuUI.SetActive(false);
		optionUI.SetActive (false);
		weaponUI.SetActive (false);
		weaponScene.SetActive(false);
		inGameUI.SetActive (true);
		shopUI.SetActive (false);
		BloodSplash.SetActive (true);
		_joystickCheck = true;
		SceneManager.setMission(SceneManager.getMission());
		homeButton.SetActive (true);
		nextButton.SetActive (true);
		
		
		_loadLevel.StartMissionNow ();
		_spawnPosition.StopAllCoroutines ();
		_spawnPosition.StartSpawning ();
		
		Ui_missionFailed.SetActive (true);
		Ui_missioncompleted.SetActive (true);
		
		
		
		ScoreManager.Score = 0;
		Hit_Head._headShot = 0;
		Hit_Head._bossKillsHead = 0;
		Hit_Body._bodyShot = 0;
		Hit_Body._bossKillsBody = 0;
		Hit_Leg._legShot = 0;
		Hit_Leg._bossKillsLeg = 0;
		Hit_Leg._runAnimation1 = 0;
		Hit_Body._runAnimation = 0;
		Spawn_Position.check = 0;
		Enemy_Stand._fireAnimtion = 0;
		Enemy_Stand._instantiateEnemy = 0;
		Enemy_Stand._missionFiveEnd = 0;
		Enemy_Stand._missionNineEnd = 0;
		ScoreManager._missHit = 0;
		ScoreManager._missRatio = 0;
		ScoreManager._accuracy = 0;
		Enemy._missionFiveEnd = 0;
		Enemy2_Stand._fireAnimtion = 0;
		Enemy2_Stand._missionNineEnd = 0;
		Enemy2_Stand._missionFiveEnd = 0;
		Player_Health._snipeAnimation = 0;
		Boss_run._missionNineEnd = 0;
		Hit_civilian._missionfailed = 0;
		Siren_Alarm._alarmActivated = 0;
		Wheel_Rotation._wheelSpeed = 32;
		Truck_Movement.TruckSpeed = 20;
		
		playStart = true;
		Enemy_Stand.state = 0;
		Enemy2_Stand.state = 0;
		Enemy.state = 0;
		Enemy2_Walk.state = 0;
		EndGameSoundController.onetimeplay = 1;
		Siren_Alarm._oneTimePlay = 0;
		UI_RateusScreen.SetActive(true);
	}	
	
	//NEXT MISSION
	public void nextMission()
	{	
		// nextMission shows a Vungle ad unless no_ads is owned, and returns to mission selection.
		// It does not start a mission itself: mission 0 and playStart false leave the player on
		// the menus.
		if(StoreInventory.GetItemBalance("no_ads") <= 0)
		{
			VungleAndroid.playAd(false,string.Empty);
		}
		//setting on off sound in vungle
		
		VungleAndroid.setSoundEnabled(true);
		
		
		//setting ui background sound
		audiosource.audio.clip = _uiBackgroundSound;
		audiosource.volume = 1.0f;
		audiosource.Play ();
		
		
		_timeScale1 = true;
		
		_loadLevel.Base2.SetActive (true);
		
		_loadLevel.Base3.SetActive (true);
		
		_loadLevel.Base4.SetActive (true);
		_loadLevel.Grey_building.SetActive (true);
		_loadLevel.Orange_tower.SetActive (true);
		_loadLevel.Base.SetActive (true);
		
		_joystickCheck = true;
		GameObject[] _enemyarray = GameObject.FindGameObjectsWithTag("Enemy");
		
		GameObject[] _chopperarr = GameObject.FindGameObjectsWithTag("Boss");
		GameObject[] _civillianarray= GameObject.FindGameObjectsWithTag("Civilian");
		
		foreach (GameObject _enemy in _enemyarray) {
			
			Destroy(_enemy);
		}
		
		foreach(GameObject  _chopper in _chopperarr)
		{
			Destroy(_chopper);
		}
		
		
		foreach (GameObject _civil in _civillianarray) {
			
			Destroy(_civil);
		}
		
		Destroy( GameObject.FindGameObjectWithTag("Player"));
		
		Destroy( GameObject.FindGameObjectWithTag("BossCar"));
		
		Destroy (GameObject.FindGameObjectWithTag("ArmyTruck"));
		if(SceneManager.getMission()==2)
			Destroy (GameObject.FindGameObjectWithTag("WalkingPoint"));
		// The spawner's coroutines are stopped but StartSpawning is not called, so nothing spawns
		// until a mission is started again.
		_spawnPosition.StopAllCoroutines ();
		ScoreManager.Score = 0;
		Hit_Head._headShot = 0;
		Hit_Head._bossKillsHead = 0;
		Hit_Body._bodyShot = 0;
		Hit_Body._bossKillsBody = 0;
		Hit_Leg._legShot = 0;
		Hit_Leg._bossKillsLeg = 0;
		Hit_Leg._runAnimation1 = 0;
		Hit_Body._runAnimation = 0;
		Spawn_Position.check = 0;
		Enemy_Stand._fireAnimtion = 0;
		Enemy_Stand._instantiateEnemy = 0;
		Enemy_Stand._missionFiveEnd = 0;
		Enemy_Stand._missionNineEnd = 0;
		ScoreManager._missHit = 0;
		ScoreManager._missRatio = 0;
		ScoreManager._accuracy = 0;
		Enemy._missionFiveEnd = 0;
		Enemy2_Stand._fireAnimtion = 0;
		Enemy2_Stand._missionNineEnd = 0;
		Enemy2_Stand._missionFiveEnd = 0;
		Player_Health._snipeAnimation = 0;
		Boss_run._missionNineEnd = 0;
		Hit_civilian._missionfailed = 0;
		Siren_Alarm._alarmActivated = 0;
		Wheel_Rotation._wheelSpeed = 32;
		Truck_Movement.TruckSpeed = 20;
		
		Enemy_Stand.state = 0;
		Enemy2_Stand.state = 0;
		Enemy.state = 0;
		Enemy2_Walk.state = 0;
		
		EndGameSoundController.onetimeplay = 1;
		Siren_Alarm._oneTimePlay = 0;
		SceneManager.setMission(0);
		menuUI.SetActive(false);
		optionUI.SetActive (false);
		weaponUI.SetActive (false);
		weaponScene.SetActive(false);
		inGameUI.SetActive (false);
		pauseUI.SetActive (false);
		missionUI.SetActive(true);
		
		Ui_missionFailed.SetActive (false);
		Ui_missioncompleted.SetActive (false);
		
		shopUI.SetActive (false);
		BloodSplash.SetActive (false);
		playStart = false;
		UI_RateusScreen.SetActive(true);
	}
	
	//PAUSE SCREEN
	public void pause()
	{
		
		// Enemy audio is muted only when the sound option is on; the sources and their count are
		// kept so resume unmutes the same ones.
		if(OptionsController._optionsSoundON == true)
		{
			GameObject[] _enemyarray= GameObject.FindGameObjectsWithTag("Enemy");
			_arraylength = _enemyarray.Length;
			_audiosourceArray = new AudioSource[_arraylength];
			for(int i=0;i<_arraylength;i++)
			{
				_audiosourceArray[i] = _enemyarray[i].GetComponent<AudioSource>();
				_audiosourceArray[i].mute = true;
			}
		}
		
		audiosource.audio.clip = _uiBackgroundSound;
		audiosource.volume = 1.0f;
		audiosource.Play ();
		// The player is found by the name FPSmain while still active, because GameObject.Find
		// cannot return it once inactive; resume reactivates it through this stored reference.
		_player = GameObject.Find("FPSmain");
		_player.SetActive (false);
		inGameUI.SetActive(false);
		pauseUI.SetActive (true);
		_joystickCheck = false;
		_timeScale1 = false;
	}
	
	//APPLICATION RESUME
	public void resume()
	{
		
		
		// Relies on the array and count stored by the last pause, and checks the sound option
		// again rather than recording whether pause muted anything.
		if(OptionsController._optionsSoundON == true)
		{
			for(int i=0;i<_arraylength;i++)
			{
				
				_audiosourceArray[i].mute =false;
			}
		}
		
		
		
		audiosource.audio.clip = _gameplaySound;
		// Gameplay music comes back at volume 1, while the mission start paths use 0.2.
		audiosource.volume = 1f;
		audiosource.Play ();
		
		_timeScale1 = true;
		inGameUI.SetActive (true);
		pauseUI.SetActive (false);
		_player.SetActive (true);
		_joystickCheck = true;
		
	}
	
	//GOING TO SHOP
	public void shop()
	{
		
		//back btn scene activation
		if(UIButton.current.name.Equals("ShopBtn1"))
		{	x =1;
			// UIButton.current is the button that fired this handler: ShopBtn1 records x 1 so back
			// returns to the main menu, and ShopBtn2 records x 2 so back returns to the weapon
			// screen. Any other name changes no screen but can still show an ad.
			menuUI.SetActive(false);
			weaponUI.SetActive(false);
			weaponScene.SetActive (false);
			missionUI.SetActive(false);
			optionUI.SetActive (false);
			shopUI.SetActive(true);
		}
		if(UIButton.current.name.Equals("ShopBtn2"))
		{	x = 2;
			menuUI.SetActive(false);
			weaponUI.SetActive(false);
			weaponScene.SetActive (false);
			missionUI.SetActive(false);
			optionUI.SetActive (false);
			shopUI.SetActive(true);
		}
		
		// An ad is shown and the next one preloaded only while the no_ads balance is 0 or less;
		// the same check guards each menu ad in this class.
		if(StoreInventory.GetItemBalance("no_ads") <= 0)
		{
			StartApp.StartAppWrapper.showAd();
			StartApp.StartAppWrapper.loadAd();
		}
		
	}
	//GOING TO OPTIONS
	public void options()
	{
		
		//Back button activation
		if(UIButton.current.name.Equals("OptionBtn1"))
		{x = 1;
			// Same split as shop: OptionBtn1 records x 1 and OptionBtn2 records x 2.
			menuUI.SetActive(false);
			weaponUI.SetActive(false);
			weaponScene.SetActive (false);
			missionUI.SetActive(false);
			shopUI.SetActive (false);
			optionUI.SetActive(true);		
			shopUI.SetActive (false);
			
		}
		if(UIButton.current.name.Equals("OptionBtn2"))
		{x = 2;
			menuUI.SetActive(false);
			weaponUI.SetActive(false);
			weaponScene.SetActive (false);
			missionUI.SetActive(false);
			shopUI.SetActive (false);
			optionUI.SetActive(true);		
			shopUI.SetActive (false);
			
		}
		
		if(StoreInventory.GetItemBalance("no_ads") <= 0)
		{
			StartApp.StartAppWrapper.showAd();
			StartApp.StartAppWrapper.loadAd();
		}
	}
	
	
	//BACK TO MAIN MENU FROM INSIDE GAME
	public void backToMenu()
	{
		// Leaves missionUI as it is and shows no ad; x at 0 makes both back and Escape do nothing
		// until another screen sets x.
		weaponUI.SetActive (false);
		weaponScene.SetActive(false);
		optionUI.SetActive (false);
		inGameUI.SetActive (false);
		pauseUI.SetActive (false);
		menuUI.SetActive(true);
		shopUI.SetActive (false);
		x = 0;
	}
	
	
	//Back to Weapons Scream
	public void backToWeapons()
	{
		GameObject _upgradeBtn = GameObject.Find("UpgradeBtn");
		
		if(_upgradeBtn!=null)
			_upgradeBtn.SetActive(false);
		
		weaponUI.SetActive(true);
		weaponScene.SetActive(true);
		menuUI.SetActive(false);
		missionUI.SetActive(false);
		optionUI.SetActive(false);
		shopUI.SetActive(false);
		
		//turn off glitters in weapon screen back btn press
		_accuracySymbolGOOD.SetActive (false);
		_zoomSymbolGOOD.SetActive (false);
		_stabilitySymbolGOOD.SetActive (false);
		_clipSymbolGOOD.SetActive(false);
		_damageSymbolGOOD.SetActive (false);
		
		_accuracySymbolBAD.SetActive (false);
		_zoomSymbolBAD.SetActive (false);
		_stabilitySymbolBAD.SetActive (false);
		_clipSymbolBAD.SetActive(false);
		_damageSymbolBAD.SetActive (false);
		
		
		if(StoreInventory.GetItemBalance("no_ads") <= 0)
		{
			StartApp.StartAppWrapper.showAd();
			StartApp.StartAppWrapper.loadAd();
		}
		
	}	
	
	//MISSIONS SCREEN
	public void missionsScreen()
	{
		menuUI.SetActive(false);
		weaponUI.SetActive(false);
		weaponScene.SetActive(false);
		optionUI.SetActive (false);
		missionUI.SetActive(true);	
		shopUI.SetActive (false);
		// With x at 4, Escape on the mission list goes to the weapon screen; back does not act on
		// 4.
		x = 4;
		if(StoreInventory.GetItemBalance("no_ads") <= 0)
		{
			StartApp.StartAppWrapper.showAd();
			StartApp.StartAppWrapper.loadAd();
		}
		
	}
	
	public void back()
	{
		// Only x values 1 and 2 change screens, but the ad check below runs for any x.
		if(x ==1)
		{ //menu back button pressed
			weaponUI.SetActive (false);
			weaponScene.SetActive(false);
			optionUI.SetActive (false);
			inGameUI.SetActive (false);
			pauseUI.SetActive (false);
			shopUI.SetActive (false);
			menuUI.SetActive(true);
			
		}
		if(x == 2)
		{
			//play back button presses
			weaponUI.SetActive(true);
			weaponScene.SetActive(true);
			menuUI.SetActive (false);
			missionUI.SetActive(false);
			optionUI.SetActive (false);
			shopUI.SetActive(false);
			
		}
		if(StoreInventory.GetItemBalance("no_ads") <= 0)
		{
			StartApp.StartAppWrapper.showAd();
			StartApp.StartAppWrapper.loadAd();
		}
		
		
		
	}
	
	//OPEN MAIN MENU FROM PAUSE SCREEN
	public void backToMainMenufromPause()
	{
		//restting backgound music 
		audiosource.audio.clip = _uiBackgroundSound;
		// Tears the mission down as home does, but also sets _timeScale1 so Update restarts the
		// clock that pause stopped, and leaves the result panels as they are.
		audiosource.volume = 1.0f;
		audiosource.Play ();
		_timeScale1 = true;
		
		GameObject[] _enemyarray = GameObject.FindGameObjectsWithTag("Enemy");
		
		GameObject[] _chopperarr = GameObject.FindGameObjectsWithTag("Boss");
		GameObject[] _civillianarray= GameObject.FindGameObjectsWithTag("Civilian");
		
		foreach (GameObject _enemy in _enemyarray) {
			
			Destroy(_enemy);
		}
		
		foreach(GameObject  _chopper in _chopperarr)
		{
			Destroy(_chopper);
		}
		
		
		foreach (GameObject _civil in _civillianarray) {
			
			Destroy(_civil);
		}
		
		Destroy( GameObject.FindGameObjectWithTag("Player"));
		
		Destroy( GameObject.FindGameObjectWithTag("BossCar"));
		Destroy (GameObject.FindGameObjectWithTag("ArmyTruck"));
		if(SceneManager.getMission()==2)
			Destroy (GameObject.FindGameObjectWithTag("WalkingPoint"));
		
		weaponUI.SetActive(false);
		weaponScene.SetActive (false);
		optionUI.SetActive (false);
		inGameUI.SetActive (false);
		pauseUI.SetActive (false);
		
		menuUI.SetActive(true);
		//intialising back of all game variables to zero
		ScoreManager.Score = 0;
		Hit_Head._headShot = 0;
		Hit_Head._bossKillsHead = 0;
		Hit_Body._bodyShot = 0;
		Hit_Body._bossKillsBody = 0;
		Hit_Leg._legShot = 0;
		Hit_Leg._bossKillsLeg = 0;
		Hit_Leg._runAnimation1 = 0;
		Hit_Body._runAnimation = 0;
		Spawn_Position.check = 0;
		Enemy_Stand._fireAnimtion = 0;
		Enemy_Stand._instantiateEnemy = 0;
		Enemy_Stand._missionFiveEnd = 0;
		Enemy_Stand._missionNineEnd = 0;
		ScoreManager._missHit = 0;
		ScoreManager._missRatio = 0;
		ScoreManager._accuracy = 0;
		Enemy._missionFiveEnd = 0;
		Enemy2_Stand._fireAnimtion = 0;
		Enemy2_Stand._missionNineEnd = 0;
		Enemy2_Stand._missionFiveEnd = 0;
		Player_Health._snipeAnimation = 0;
		Boss_run._missionNineEnd = 0;
		Hit_civilian._missionfailed = 0;
		Siren_Alarm._alarmActivated = 0;
		Wheel_Rotation._wheelSpeed = 32;
		Truck_Movement.TruckSpeed = 20;
		
		playStart = false;
		Enemy_Stand.state = 0;
		Enemy2_Stand.state = 0;
		Enemy.state = 0;
		Enemy2_Walk.state = 0;
		
		EndGameSoundController.onetimeplay = 1;
		Siren_Alarm._oneTimePlay = 0;
		UI_RateusScreen.SetActive(true);
		// Sm is deactivated and mission 0 stored, so play or a mission start must reactivate the
		// spawn object before the next mission.
		Sm.SetActive (false);
		SceneManager.setMission(0);
		
		if(StoreInventory.GetItemBalance("no_ads") <= 0)
		{
			StartApp.StartAppWrapper.showAd();
			StartApp.StartAppWrapper.loadAd();
		}
	}	
	
	//WHEN BUTTON PRESSED AFTER COMPLETING A MISSION OR FAILING A MISSION
	public void home()
	{
		
		//restting backgound music 
		audiosource.audio.clip = _uiBackgroundSound;
		audiosource.volume = 1.0f;
		audiosource.Play ();
		
		// The ArmyTruck is destroyed before the other tagged objects here; the order has no
		// effect, since Destroy is applied at the end of the frame.
		GameObject[] _enemyarray = GameObject.FindGameObjectsWithTag("Enemy");
		
		GameObject[] _chopperarr = GameObject.FindGameObjectsWithTag("Boss");
		GameObject[] _civillianarray= GameObject.FindGameObjectsWithTag("Civilian");
		Destroy (GameObject.FindGameObjectWithTag("ArmyTruck"));
		
		foreach (GameObject _enemy in _enemyarray) {
			
			Destroy(_enemy);
		}
		
		foreach(GameObject  _chopper in _chopperarr)
		{
			Destroy(_chopper);
		}
		
		foreach (GameObject _civil in _civillianarray) {
			
			Destroy(_civil);
		}
		
		Destroy( GameObject.FindGameObjectWithTag("Player"));
		
		Destroy( GameObject.FindGameObjectWithTag("BossCar"));
		if(SceneManager.getMission()==2)
			Destroy (GameObject.FindGameObjectWithTag("WalkingPoint"));
		
		weaponUI.SetActive(false);
		weaponScene.SetActive (false);
		optionUI.SetActive (false);
		inGameUI.SetActive (false);
		pauseUI.SetActive (false);
		
		menuUI.SetActive(true);
		
		// The result panels are hidden so they are off on the menu; the next mission start turns
		// them on again.
		Ui_missioncompleted.SetActive (false);
		Ui_missionFailed.SetActive (false);
		
		
		ScoreManager.Score = 0;
		Hit_Head._headShot = 0;
		Hit_Head._bossKillsHead = 0;
		Hit_Body._bodyShot = 0;
		Hit_Body._bossKillsBody = 0;
		Hit_Leg._legShot = 0;
		Hit_Leg._bossKillsLeg = 0;
		Hit_Leg._runAnimation1 = 0;
		Hit_Body._runAnimation = 0;
		Spawn_Position.check = 0;
		Enemy_Stand._fireAnimtion = 0;
		Enemy_Stand._instantiateEnemy = 0;
		Enemy_Stand._missionFiveEnd = 0;
		Enemy_Stand._missionNineEnd = 0;
		ScoreManager._missHit = 0;
		ScoreManager._missRatio = 0;
		ScoreManager._accuracy = 0;
		Enemy._missionFiveEnd = 0;
		Enemy2_Stand._fireAnimtion = 0;
		Enemy2_Stand._missionNineEnd = 0;
		Enemy2_Stand._missionFiveEnd = 0;
		Player_Health._snipeAnimation = 0;
		Boss_run._missionNineEnd = 0;
		Hit_civilian._missionfailed = 0;
		Siren_Alarm._alarmActivated = 0;
		Wheel_Rotation._wheelSpeed = 32;
		Truck_Movement.TruckSpeed = 20;
		playStart = false;
		Enemy_Stand.state = 0;
		Enemy2_Stand.state = 0;
		Enemy.state = 0;
		Enemy2_Walk.state = 0;
		EndGameSoundController.onetimeplay = 1;
		Siren_Alarm._oneTimePlay = 0;
		Sm.SetActive (false);
		UI_RateusScreen.SetActive(true);
		SceneManager.setMission(0);
		
		if(StoreInventory.GetItemBalance("no_ads") <= 0)
		{
			StartApp.StartAppWrapper.showAd();
			StartApp.StartAppWrapper.loadAd();
		}
	}	
	public void laterRateUs()
	{
		// Both rate-us choices show Home and Next again and hide the rate-us screen; only this one
		// shows an ad.
		homeButton.SetActive (true);
		nextButton.SetActive (true);
		
		UI_RateusScreen.SetActive(false);
		if(StoreInventory.GetItemBalance("no_ads") <= 0)
		{
			StartApp.StartAppWrapper.showAd();
			StartApp.StartAppWrapper.loadAd();
		}
	}
	
	public void RateUs()
	{
		// Stores rateUsCheck as 1 in PlayerPrefs before opening the store page through
		// Application.OpenURL.
		PlayerPrefs.SetInt ("rateUsCheck", 1);  
		//intent to rate us
		
		homeButton.SetActive (true);
		nextButton.SetActive (true);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game");
		UI_RateusScreen.SetActive(false);
	}
	
	public void buyRemoveAds()
	{
		// The purchase is attempted only when the no_ads balance is exactly 0, while the ad checks
		// treat any balance of 0 or less as not owned.
		if(StoreInventory.GetItemBalance("no_ads")==0)
		{
			// Any exception from the store is discarded here; the market's answer, such as a
			// cancelled purchase, reaches the player through ShopStart's market events.
			try
			{
				StoreInventory.BuyItem("no_ads");
			}
			catch(System.Exception)
			{
			}
		}
	}
	
	/// <summary>
	/// Each coin pack handler passes a fixed item id to BuyItem and discards any exception, as
	/// buyRemoveAds does, but checks no balance first.
	/// </summary>
	public void buyWalletCoins()
	{
		
		
		try
		{
			StoreInventory.BuyItem("coins_wallet");
			
		}
		catch(System.Exception)
		{
		}
		
	}
	public void buyPacketCoins()
	{
		try
		{
			StoreInventory.BuyItem("coins_packet");
		}
		catch(System.Exception)
		{
		}
	}
	public void buyHandsCoins()
	{try
		{
			StoreInventory.BuyItem("coins_hand");
		}
		catch(System.Exception)
		{
		}
	}
	public void buyBagCoins()
	{
		try
		{
			StoreInventory.BuyItem("coins_bag");
		}
		catch(System.Exception)
		{
		}
		
	}
	public void buyPileCoins()
	{try
		{
			StoreInventory.BuyItem("coins_pile");
		}
		catch(System.Exception)
		{
		}
		
	}
	public void buySafeCoins()
	{try
		{
			StoreInventory.BuyItem("coins_safe");
		}
		catch(System.Exception)
		{
		}
		
	}
	
	
	
	/// <summary>
	/// The panel is activated before MsgLabel is looked up, because GameObject.Find does not return
	/// objects under an inactive parent.
	/// </summary>
	public void showMsg(string msg)
	{
		_MsgUI.SetActive(true);
		_msgLabel = GameObject.Find("MsgLabel").GetComponent<UILabel>();
		_msgLabel.text = msg;
	}
	/// <summary>
	/// Closes the message panel and video line; when WeaponController's weaponScreenCheck is set,
	/// it reopens the weapon screen, clears the flag and resets the sliders of GUN1 or GUN2 to the
	/// values stored in PlayerPrefs, and any other gun name leaves the sliders as they are.
	/// </summary>
	public void hidewMsg()
	{
		_MsgUI.SetActive(false);
		_videoLine.SetActive (false);
		WeaponController _weaponController = weaponUI.GetComponent<WeaponController> ();
		if(_weaponController.weaponScreenCheck == true)
		{
			weaponScene.SetActive(true);
			weaponUI.SetActive(true);
			_weaponController.weaponScreenCheck = false;
			
			//if weapon screen was displayed restoring the sliders of the currently selected gun
			if(_weaponController._selectedgun.Equals("GUN1"))
			{
				// PlayerPrefs.GetFloat returns 0 for a key that was never saved, so a gun with no
				// stored stats shows every slider at 0.
				_weaponController._accuracySlider.value = PlayerPrefs.GetFloat("ACCURACY1");
				_weaponController._zoomSlider.value = PlayerPrefs.GetFloat("ZOOM1");
				_weaponController._damageSlider.value = PlayerPrefs.GetFloat("DAMAGE1");
				_weaponController._clipSlider.value = PlayerPrefs.GetFloat("CLIP1");
				_weaponController._stabilitySlider.value = PlayerPrefs.GetFloat("STABILITY1");
				
			}
			else if(_weaponController._selectedgun.Equals("GUN2"))
			{
				_weaponController._accuracySlider.value = PlayerPrefs.GetFloat("ACCURACY2");
				_weaponController._zoomSlider.value = PlayerPrefs.GetFloat("ZOOM2");
				_weaponController._damageSlider.value = PlayerPrefs.GetFloat("DAMAGE2");
				_weaponController._clipSlider.value = PlayerPrefs.GetFloat("CLIP2");
				_weaponController._stabilitySlider.value = PlayerPrefs.GetFloat("STABILITY2");
				
			}
			
		}
		
	}
	
	public void showVideo()
	{
		
		// The handlers are subscribed before the ad plays so its start and view events reach them;
		// onAdViewedEvent decides whether Update gives the reward.
		Vungle.onAdViewedEvent += onAdViewedEvent;
		Vungle.onAdStartedEvent += onAdStartedEvent;
		
		
		VungleAndroid.playAdEx(true,5,false,string.Empty, "Bonus?",  "No Extra Bonus On Exit.", "Stop,I Donn't Want It", "Continue");
		
		VungleAndroid.setSoundEnabled(true);
		
		// After the ad call, hidewMsg closes the message panel that offered the video.
		hidewMsg ();
		
		
		
		
	}
	
	
	/// <summary>
	/// Hidden on Escape and whenever hidewMsg closes the message panel.
	/// </summary>
	public GameObject _videoLine;
	
	public void achievements()
	{
		GameManager.Instance.ShowAchievementsUI();
	}
	
	/// <summary>
	/// Written by the ad event handlers and read in Update; it starts false.
	/// </summary>
	bool addReward;
	
	/// <summary>
	/// A new ad start clears any pending reward, so only a view of that ad can raise the flag
	/// again.
	/// </summary>
	void onAdStartedEvent()
	{ 
		addReward = false;
	}
	void onAdViewedEvent(double watched, double length)  
	{
		
		// Exact double equality: a reported 30 watched of 30 length raises the flag, while 29.5 of
		// 30 does not.
		if(length == watched)
		{
			addReward = true;
		}
		
	}	
	
	public void fbLogin()
	{
		// Login, like and invite each pass a reward object from WeaponAssets to the Soomla Profile
		// call.
		SoomlaProfile.Login (Provider.FACEBOOK,string.Empty,WeaponAssets.fiftyCoinsReward);
		
	}
	
	public void likePage()
	{
		SoomlaProfile.Like (Provider.FACEBOOK,"ranger.sniper.shooter.3d",WeaponAssets.hundredCoinsReward);
		
	}
	
	
	public void share()
	{
		// Share text only, with no reward attached, unlike the login, like and invite calls.
		SoomlaProfile.MultiShare ("\"Ranger Sniper Shooter 3D\" Get Your Free Copy : https://play.google.com/store/apps/details?id=com.example.game");
		
	}
	
	
	public void inviteFriends()
	{
		SoomlaProfile.Invite (Provider.FACEBOOK, "FIGHT against TERROR, PLAY your role as an ULTIMATE RANGER SNIPER. AIM and SHOOT to perform LETHAL strikes, KILL THEM ALL for an HONOR.", "BEST ANDROID SNIPER GAME FOR FREE",string.Empty,WeaponAssets.fivehundredCoinsReward);
	}
	
	
	/// <summary>
	/// Static, so it is read through the class rather than an instance; Start resets it and
	/// restartMissionFromPause raises it.
	/// </summary>
	public static int restartFromPause ;
	
	
}
