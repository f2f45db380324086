/*
 * Tracks one mission's kills, accuracy and countdown, and decides when the mission ends in success
 * or failure. Start resets the shared static counters, hides the result panels and picks a time
 * limit from the mission number. OnGUI checks each mission's win and lose conditions and, through
 * Invoke, calls loadLevel or loadLevel2, which freeze the timer and set _playerActive to 1 (won)
 * or 2 (lost). Update reacts to that flag by clearing enemies, removing the player and showing the
 * result panel, paying the reward only once, while also keeping accuracy and boss counts current.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class ScoreManager : MonoBehaviour
{
		/// <summary>
		/// These statics belong to the class, not to a scene object, so they keep their values
		/// across scene loads; Start zeroes most of them at the beginning of each run.
		/// </summary>
		public static int Score = 0;
		public static int _bossScore = 0;
		public static int _bossScore2 = 0;
		public static int _accuracy = 0;
		public static int _missRatio = 0;
		public static int _missHit = 0;
		public static int _civilianCheck = 0;
		public int _headShot = 0;
		/// <summary>
		/// Longest distance passed to AddScore during this run.
		/// </summary>
		public float BestDistance = 0;

		private float lastestDistance;
		private float showdistanceTime;
		private bool showdistance;
		private int scorePlus;
		public GameObject Player;
		/// <summary>
		/// Seconds left in the mission; it keeps falling below zero, and OnGUI reads any negative
		/// value as time up.
		/// </summary>
		public static float _timeLimit = 0f;
		private bool _showButton = false;
		/// <summary>
		/// 0 while the mission runs; loadLevel and loadLevel2 set it to 1, which stops the
		/// countdown in Update.
		/// </summary>
		private int _checkTimer = 0;
		/// <summary>
		/// 0 while playing, 1 after a win, 2 after a loss; Update acts on it every frame.
		/// </summary>
		public static int _playerActive = 0;
		/// <summary>
		/// Latch that lets the result panel and reward run once after _playerActive changes; Update
		/// sets it to 1.
		/// </summary>
		public static int _checkActive = 0;

		public GameObject Ui_missioncompleted;
		public GameObject Ui_missionFailed;
		public GameObject Ui_Ingame;
		public GameObject UI_RateusScreen;
		public GameObject homeButton;
		public GameObject nextButton;

		public Load_Level _loadLevel;
		private UILabel _rewardText;

		void Start ()
		{
				Score = 0;
				BestDistance = 0;
				_missRatio = 0;
				_accuracy = 0;
				_missHit = 0;
				_bossScore = 0;
				_bossScore2 = 0;
				DamageManager._hittedBullets = 0;
				_checkTimer = 0;
				_checkActive = 0;
				_playerActive = 0;
				// GameObject.Find only returns active objects, so these panels must be active in
				// the scene when Start runs; they are hidden just below.
				_loadLevel = GameObject.Find ("GeneralScripts").GetComponent<Load_Level> ();
				Ui_missioncompleted = GameObject.Find ("UI_MissionComplete");
				Ui_missionFailed = GameObject.Find ("UI_MissionFailed");
				UI_RateusScreen = GameObject.Find ("RateUsScreen");
				homeButton = GameObject.Find ("Home");
				nextButton = GameObject.Find ("Next");

				Ui_missioncompleted.SetActive (false);
				Ui_missionFailed.SetActive (false);
				UI_RateusScreen.SetActive (false);
				Ui_Ingame = GameObject.Find ("UI_InGame");

				// The time limit is static and is not reset here, so a mission number outside
				// these checks keeps whatever value is already stored.
				if (SceneManager.getMission () == 1 || SceneManager.getMission () == 2 || SceneManager.getMission () == 3 || SceneManager.getMission () == 5 || SceneManager.getMission () == 10) {
						_timeLimit = 120f;
				}
				if (SceneManager.getMission () == 4) {
						_timeLimit = 180f;
				}
				if (SceneManager.getMission () == 6) {
						_timeLimit = 16f;
				}
				if (SceneManager.getMission () == 7) {
						_timeLimit = 36f;
				}
				if (SceneManager.getMission () == 8) {
						_timeLimit = 41f;
				}
				if (SceneManager.getMission () == 9) {
						_timeLimit = 61f;
				}
		}

		void Update ()
		{
				// A civilian flag of 2 is treated as failure further down.
				_civilianCheck = Hit_civilian._missionfailed;

				// The distance display stays on for 3 seconds after the latest AddScore call.
				if (showdistance && Time.time >= showdistanceTime + 3f) {
						showdistance = false;
				}
				if (_checkTimer == 0) {
						_timeLimit -= Time.deltaTime;
				}
				if (Gun._shootedBullets == 0) {
						_accuracy = 0;
				} else if (Gun._shootedBullets > 0) {
						// Integer division truncates: 7 hits from 9 shots gives 700 / 9 = 77.
						_accuracy = DamageManager._hittedBullets * 100 / Gun._shootedBullets;
						// Uses kills rather than hits; with 9 shots and 3 kills this is 6.
						_missRatio = Gun._shootedBullets - Score;
						_missHit = Gun._shootedBullets - DamageManager._hittedBullets;
				}

				// This branch runs every frame while _playerActive is 1, so the enemy sweep and
				// player removal repeat, but the panel and reward block below is guarded by
				// _checkActive.
				if (_playerActive == 1) {
						GameObject[] Enemies = GameObject.FindGameObjectsWithTag ("Enemy");
						foreach (GameObject Enemy in Enemies) {
								Destroy (Enemy);
						}
						Destroy (Player, 0f);

						if (_checkActive == 0) {
								// On missions 2, 4 and 6 the rate-us screen replaces Home and Next
								// until the saved rateUsCheck value is nonzero.
								if (SceneManager.getMission () == 2 || SceneManager.getMission () == 4 || SceneManager.getMission () == 6) {
										if (PlayerPrefs.GetInt ("rateUsCheck") == 0) {
												Ui_Ingame.SetActive (false);
												Ui_missioncompleted.SetActive (true);
												homeButton.SetActive (false);
												nextButton.SetActive (false);
												UI_RateusScreen.SetActive (true);
										} else {
												Ui_Ingame.SetActive (false);
												Ui_missioncompleted.SetActive (true);
												UI_RateusScreen.SetActive (false);
										}
								}
								if (SceneManager.getMission () == 1 || SceneManager.getMission () == 3 || SceneManager.getMission () == 5 || SceneManager.getMission () == 7 || SceneManager.getMission () == 8 || SceneManager.getMission () == 9 || SceneManager.getMission () == 10) {
										Ui_Ingame.SetActive (false);
										Ui_missioncompleted.SetActive (true);
										UI_RateusScreen.SetActive (false);
								}
								// Looked up only after the completion panel is activated, since
								// Find skips inactive objects.
								_rewardText = GameObject.Find ("Reward Label").GetComponent<UILabel> ();

								// A reward is paid only when the saved MISSION progress equals
								// this mission minus one, and the progress then moves up by one,
								// so replaying a cleared mission shows 0. For example, finishing
								// mission 3 with MISSION at 2 grants 30,000 and stores 3. Mission
								// 10 grants 100,000 and unlocks an achievement but leaves MISSION
								// as it is.
								if (SceneManager.getMission () == 1) {
										if (PlayerPrefs.GetInt ("MISSION") == 0) {
												Soomla.Store.StoreInventory.GiveItem (Soomla.Store.StoreInfo.Currencies [0].ItemId, 10000);
												_rewardText.text = "10,000";
												PlayerPrefs.SetInt ("MISSION", 1);
										} else {
												_rewardText.text = "0";
										}
								} else if (SceneManager.getMission () == 2) {
										if (PlayerPrefs.GetInt ("MISSION") == 1) {
												Soomla.Store.StoreInventory.GiveItem (Soomla.Store.StoreInfo.Currencies [0].ItemId, 20000);
												_rewardText.text = "20,000";
												PlayerPrefs.SetInt ("MISSION", 2);
										} else {
												_rewardText.text = "0";
										}
								} else if (SceneManager.getMission () == 3) {
										if (PlayerPrefs.GetInt ("MISSION") == 2) {
												Soomla.Store.StoreInventory.GiveItem (Soomla.Store.StoreInfo.Currencies [0].ItemId, 30000);
												_rewardText.text = "30,000";
												PlayerPrefs.SetInt ("MISSION", 3);
										} else {
												_rewardText.text = "0";
										}
								} else if (SceneManager.getMission () == 4) {
										if (PlayerPrefs.GetInt ("MISSION") == 3) {
												Soomla.Store.StoreInventory.GiveItem (Soomla.Store.StoreInfo.Currencies [0].ItemId, 40000);
												_rewardText.text = "40,000";
												PlayerPrefs.SetInt ("MISSION", 4);
										} else {
												_rewardText.text = "0";
										}
								} else if (SceneManager.getMission () == 5) {
										if (PlayerPrefs.GetInt ("MISSION") == 4) {
												Soomla.Store.StoreInventory.GiveItem (Soomla.Store.StoreInfo.Currencies [0].ItemId, 50000);
												_rewardText.text = "50,000";
												PlayerPrefs.SetInt ("MISSION", 5);
										} else {
												_rewardText.text = "0";
										}
								} else if (SceneManager.getMission () == 6) {
										if (PlayerPrefs.GetInt ("MISSION") == 5) {
												Soomla.Store.StoreInventory.GiveItem (Soomla.Store.StoreInfo.Currencies [0].ItemId, 60000);
												_rewardText.text = "60,000";
												PlayerPrefs.SetInt ("MISSION", 6);
										} else {
												_rewardText.text = "0";
										}
								} else if (SceneManager.getMission () == 7) {
										if (PlayerPrefs.GetInt ("MISSION") == 6) {
												Soomla.Store.StoreInventory.GiveItem (Soomla.Store.StoreInfo.Currencies [0].ItemId, 70000);
												_rewardText.text = "70,000";
												PlayerPrefs.SetInt ("MISSION", 7);
										} else {
												_rewardText.text = "0";
										}
								} else if (SceneManager.getMission () == 8) {
										if (PlayerPrefs.GetInt ("MISSION") == 7) {
												Soomla.Store.StoreInventory.GiveItem (Soomla.Store.StoreInfo.Currencies [0].ItemId, 80000);
												_rewardText.text = "80,000";
												PlayerPrefs.SetInt ("MISSION", 8);
										} else {
												_rewardText.text = "0";
										}
								} else if (SceneManager.getMission () == 9) {
										if (PlayerPrefs.GetInt ("MISSION") == 8) {
												Soomla.Store.StoreInventory.GiveItem (Soomla.Store.StoreInfo.Currencies [0].ItemId, 90000);
												_rewardText.text = "90,000";
												PlayerPrefs.SetInt ("MISSION", 9);
										} else {
												_rewardText.text = "0";
										}
								} else if (SceneManager.getMission () == 10) {
										if (PlayerPrefs.GetInt ("MISSION") == 9) {
												Soomla.Store.StoreInventory.GiveItem (Soomla.Store.StoreInfo.Currencies [0].ItemId, 100000);
												_rewardText.text = "100,000";
												GameManager.Instance.UnlockAchievement ("YOUR_FINAL_ACHIEVEMENT_ID");
										} else {
												_rewardText.text = "0";
										}
								}
								_checkActive = 1;
						}
				}
				// The failure path. If a win has already set _checkActive, enemies are still
				// cleared but no failure panel appears.
				if (_playerActive == 2 || _civilianCheck == 2) {
						GameObject[] Enemies = GameObject.FindGameObjectsWithTag ("Enemy");
						foreach (GameObject Enemy in Enemies) {
								Destroy (Enemy);
						}
						Destroy (Player, 0f);
						if (_checkActive == 0) {
								Ui_Ingame.SetActive (false);
								Ui_missionFailed.SetActive (true);
								_checkActive = 1;
						}
				}
				// Boss kills are summed across head, leg and body hits, and the total is
				// recomputed each frame.
				_bossScore = Hit_Head._bossKillsHead + Hit_Leg._bossKillsLeg + Hit_Body._bossKillsBody;
				_bossScore2 = Hit_Head._headShot;
		}

		/// <summary>
		/// Counts one kill, advances the first-kill achievement by 100 steps, stores the distance
		/// as latest and, when larger, as best, and opens the 3-second display window that Update
		/// closes.
		/// </summary>
		public void AddScore (int score, float distance)
		{
				// The thresholds are checked in rising order, so the last one passed wins: 1200
				// gives 5 and 1600 gives 10.
				int degree = 1;
				if (distance > 500f) {
						degree = 2;
				}
				if (distance > 1000f) {
						degree = 5;
				}
				if (distance > 1500f) {
						degree = 10;
				}

				Score++;

				PlayGamesPlatform.Instance.IncrementAchievement ("YOUR_FIRST_KILL_ACHIEVEMENT_ID", 100, (bool success) => { });
				lastestDistance = distance;

				if (distance > BestDistance) {
						BestDistance = distance;
				}

				showdistance = true;
				showdistanceTime = Time.time;	
		}

		/// <summary>
		/// Conditions are checked again on every OnGUI call, so while one holds, Invoke schedules
		/// another call each time. The scheduled methods only set flags, and Update acts on them.
		/// </summary>
		void OnGUI()
		{
				// Mission 0 has no end conditions here.
				if (SceneManager.getMission () != 0) {
						// Mission 1 also turns back on the level objects held by Load_Level before
						// it ends.
						if (SceneManager.getMission () == 1 && Score == 1) {
								_loadLevel.Base2.SetActive (true);
								_loadLevel.Base3.SetActive (true);
								_loadLevel.Base4.SetActive (true);
								_loadLevel.Grey_building.SetActive (true);
								_loadLevel.Orange_tower.SetActive (true);
								_loadLevel.Base.SetActive (true);
								Invoke ("loadLevel", 3f);
						}
						if (SceneManager.getMission () == 2 && Score == 2) {
								Invoke ("loadLevel", 3f);
						}
						if (SceneManager.getMission () == 3 && Score == 4) {
								Invoke ("loadLevel", 3f);
						}
						if (SceneManager.getMission () == 4 && Score == 10) {
								Invoke ("loadLevel", 3f);
						}
						if (SceneManager.getMission () == 5) {
								if (Score == 5) {
										Invoke ("loadLevel", 3f);
								}
								// When the alarm sounds, the mission fails after 7 seconds. The
								// flag is cleared so this is scheduled once per alarm.
								if (Siren_Alarm._alarmActivated == 1) {
										Invoke ("loadLevel2", 7f);
										Siren_Alarm._alarmActivated = 0;
								}
						}
						if (SceneManager.getMission () == 6) {
								// Mission 6 needs one kill before time runs out, and time up with
								// no kills fails.
								if (Score == 1 && _timeLimit > 0f) {
										Invoke ("loadLevel", 3f);
								}
								if (_timeLimit < 0f && Score == 0) {
										Invoke ("loadLevel2", 3f);
								}
						}
						if (SceneManager.getMission () == 7) {
								_headShot = Hit_Head._headShot;
								// Mission 7 is won by a single boss kill, counting any hit zone.
								if (_bossScore == 1) {
										Invoke ("loadLevel", 3f);
								}
								if (_timeLimit < 0f && _bossScore == 0) {
										Invoke ("loadLevel2", 3f);
								}
						}
						if (SceneManager.getMission () == 9) {
								if (_bossScore == 2) {
										Invoke ("loadLevel", 3f);
								}
								// Mission 9 is won by two boss kills and lost when the end flag
								// set elsewhere reaches 1. It has no time check.
								if (Boss_run._missionNineEnd == 1) {
										Invoke ("loadLevel2", 3f);
								}
						}
						if (SceneManager.getMission () == 8) {
								float _truckCheck = Truck_Health._truckDestroyCheck;
								if (Score == 5) {
										Invoke ("loadLevel", 3f);
								}
								if (_timeLimit < 0f && Score < 5) {
										Invoke ("loadLevel2", 3f);
								}
								// A destroyed truck fails mission 8 whatever the score.
								if (_truckCheck == 1) {
										Invoke ("loadLevel2", 3f);
								}
						}
						if (SceneManager.getMission () == 10) {
								_headShot = Hit_Head._headShot;
								// Mission 10 counts headshots, and exactly five wins.
								if (_headShot == 5) {
										Invoke ("loadLevel", 3f);
								}
								if (_timeLimit < 0f && _headShot < 5) {
										Invoke ("loadLevel2", 2f);
								}
						}
						if (_timeLimit > 10f) {
						}
						if (_timeLimit <= 10f && _timeLimit > 0f) {
						}
						if (_timeLimit < 0f) {
								// Time up fails missions 1 to 5 here. Missions 6 to 10 decide
								// their own outcomes in the blocks above.
								if (SceneManager.getMission () == 1 || SceneManager.getMission () == 2 || SceneManager.getMission () == 3 || SceneManager.getMission () == 4 || SceneManager.getMission () == 5) {
										Invoke ("loadLevel2", 2f);
								}
						}
						// Health of exactly 0 fails any mission.
						if (Player_Health._currentHealth == 0f) {
								Invoke ("loadLevel2", 2f);
						}
						if (showdistance) {
						}
				}
		}
		/// <summary>
		/// Success: freezes the countdown and tells Update to run the completion path.
		/// </summary>
		void loadLevel ()
		{
				_checkTimer = 1;
				_playerActive = 1;	
		}

		/// <summary>
		/// Failure: freezes the countdown and tells Update to show the failure panel.
		/// </summary>
		void loadLevel2 ()
		{
				_checkTimer = 1;
				_playerActive = 2;	
		}
}
