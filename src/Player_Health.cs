/*
 * Drives the player's health from a countdown rather than from hits. Start resets the shared
 * health, timer and snipe state and caches the health bar and blood image. On each repaint, OnGUI
 * counts the timer down and, depending on the mission read from SceneManager, overwrites health
 * with fixed values inside two-second timer windows while toggling the blood image. Update then
 * copies health into the bar every frame. Health and the timer are static, so all instances and
 * any other class share one value, and a later Start resets it for everyone.
 */
using UnityEngine;

/// <summary>
/// Relies on Unity calling Start once, then Update and OnGUI each frame, so the bar Update fills
/// shows the health that the previous frame's OnGUI calls set.
/// </summary>
public class Player_Health : MonoBehaviour {
	
	/// <summary>
	/// Health on a 0 to 100 scale; Update divides it by 100 for the bar, so 90 shows as a 0.9 fill.
	/// Being static, it is shared with any other script that reads or writes it.
	/// </summary>
	public static float _currentHealth;
	/// <summary>
	/// Optional; when assigned, OnGUI installs it as GUI.skin before restyling the label, otherwise
	/// the label style of whatever skin is current gets changed.
	/// </summary>
	public GUISkin skin;
	
	//Time left to play each level
	public static float _timeLimitHealth;
	//check the status of the player animation of the sniper mission
	//0- hold on position
	//1- crouch from behind the blocks
	//2- look to the sniping place
	public static int _snipeAnimation;
	
	public GameObject Player;
	//blood splatter image pops up whenever player gets hurt
	public GameObject BloodSplatter;
	private int _playOnce;
	private int _playOncePlayerDeath;
	
	//datas to display the quit button
	private static float center_quit;
	private static float x_quit;
	private static float y_quit;
	private bool _showButton1;
	//datas to display the normal gui
	private static float center_health;
	private static float x_health;
	private static float y_health;
	/// <summary>
	/// Cached in Start from the scene object named HealthProgress; Update writes its value every
	/// frame.
	/// </summary>
	private UIProgressBar _healthBar;

	/// <summary>
	/// Runs once before the first Update and OnGUI, so the timer begins at 120 and health at 100
	/// when this component starts, whatever the static fields held before.
	/// </summary>
	void Start () {
		_playOnce = 1;
		
		// Every mission starts from 120 seconds and all window bounds below are measured against
		// it, so changing this shifts when each damage step happens.
		_currentHealth = 100;
		_timeLimitHealth = 120;
		// Starts in the hold position; in this class only the mission 10 block moves it to 1.
		_snipeAnimation = 0;
		
		// Both lookups need active objects with these exact names. If HealthProgress is missing,
		// Find returns null and GetComponent throws, and a missing Blood Splash makes the
		// SetActive call below throw. This Find also replaces whatever was assigned to
		// BloodSplatter in the inspector.
		_healthBar = GameObject.Find("HealthProgress").GetComponent<UIProgressBar>();
		BloodSplatter = GameObject.Find ("Blood Splash");
		
		// quit button size and positions 
		center_quit = Screen.width*0.1f / 2;	//Half the size of the button
		// With a 1920-wide screen center_quit is 96, so x_quit is 1536 - 96 = 1440, and on a
		// 1080-high screen y_quit is 540 - 96 = 444.
		x_quit = Screen.width * 0.8f - center_quit;	//absolute position of x with 80% to the right
		y_quit = Screen.height * 0.5f - center_quit;
		
		center_health = Screen.width*0.2f / 2;	//Half the size of the button
		// On 1920 by 1080, center_health is 192, x_health is 1728 - 192 = 1536, and y_health below
		// is 108 - 96 = 12.
		x_health = Screen.width * 0.9f - center_health;	
		// This uses center_quit, the quit button's half width, not center_health, so the offset is
		// 5% of screen width.
		y_health = Screen.height * 0.1f - center_quit;
		
		// Hidden at start so it only appears when a timer window turns it on.
		BloodSplatter.SetActive(false);
		
	}
	
	void Update () {
		//reset the snipe animation to the hold on position when the player has no health left
		if (_currentHealth == 0) {
			// Compared exactly against 0, which works because this class only ever assigns
			// whole-number literals to health, so a death sets the animation back to the hold
			// position on the next Update.
			_snipeAnimation = 0;
		}
		
		// Maps 0 to 100 onto the bar's 0 to 1 range and runs every frame regardless of mission.
		_healthBar.value = _currentHealth / 100f;
	}
	
	//GUI stuffs
	void OnGUI() {
		// Unity can call OnGUI several times a frame, once per GUI event, so the countdown is
		// guarded to the repaint pass, while the health assignments below simply repeat the same
		// value on each call.
		if( skin ){
			GUI.skin = skin;
		}
		// Reset on every call to the default timer style; the timer-expired branches switch it to
		// large, red, centered text until the next call resets it here.
		GUI.skin.label.fontSize = 30;
		GUI.skin.label.normal.textColor = Color.black;
		GUI.skin.label.alignment = TextAnchor.UpperRight;
		
		
		// These are the scripted-damage missions; getMission returns SceneManager's static _level.
		// Missions 10 and 4, 5, 6, 8 are handled by the blocks after this one, and any other
		// mission number leaves health untouched.
		if (SceneManager.getMission () == 1 || SceneManager.getMission () == 2 || SceneManager.getMission () == 3 || SceneManager.getMission () == 9 || SceneManager.getMission () == 7) {
			// The countdown and all damage run only while ScoreManager._missRatio is positive;
			// otherwise the timer freezes and health keeps its last value.
			if (ScoreManager._missRatio > 0) {
				//Calls timeLimit to decrease once a frame, in the repaint pass
				if (Event.current.type == EventType.Repaint)
					_timeLimitHealth -= Time.deltaTime;
				
				//Depending on Mission, the timer will begin with a different total time thus jumps occur differemtly.
				// The variables are alike but calculated with a different percentage
				// factors are changed in the formula
				if (SceneManager.getMission () == 1) {
					// Damage stops once ScoreManager.Score reaches 1, leaving health at whatever
					// the last window set. Each window is two seconds wide with three-second gaps,
					// and the value is reassigned on every call inside it. For example, starting
					// from 120, the timer falls below 116 about 4 seconds in, so health becomes 90
					// and the blood image shows; below 111, about 9 seconds in, health becomes 82
					// and the image hides.
					if(ScoreManager.Score < 1){
					if (_timeLimitHealth < 116 && _timeLimitHealth > 114) {
						if (_playOnce == 1) {
							_playOnce = 0;
						}
						_currentHealth = 90;
						// The blood image alternates on and off with successive windows, so each
						// hit shows it for about five seconds.
						BloodSplatter.SetActive(true);
					}
					
					if (_timeLimitHealth < 111 && _timeLimitHealth > 109) {
						_currentHealth = 82;
						BloodSplatter.SetActive(false);
					}
					
					
					if (_timeLimitHealth < 106 && _timeLimitHealth > 104) {
						_currentHealth = 70;
						BloodSplatter.SetActive(true);
					}
					if (_timeLimitHealth < 101 && _timeLimitHealth > 99) {
						_currentHealth = 66;
						BloodSplatter.SetActive(false);
					}
					
					if (_timeLimitHealth < 96 && _timeLimitHealth > 94) {
						_currentHealth = 50;
						BloodSplatter.SetActive(true);
					}
					if (_timeLimitHealth < 91 && _timeLimitHealth > 89) {
						_currentHealth = 44;
						BloodSplatter.SetActive(false);
					}
					if (_timeLimitHealth < 86 && _timeLimitHealth > 84) {
						_currentHealth = 32;
						BloodSplatter.SetActive(true);
					}
					if (_timeLimitHealth < 81 && _timeLimitHealth > 79) {
						_currentHealth = 21;
						BloodSplatter.SetActive(false);
					}
					if (_timeLimitHealth < 76 && _timeLimitHealth > 74) {
						_currentHealth = 16;
						BloodSplatter.SetActive(true);
					}
					if (_timeLimitHealth < 71 && _timeLimitHealth > 69) {
						// Health reaches 0 with about 70 seconds left; the later windows reassign
						// 0 and change nothing visible.
						_currentHealth = 0;
						BloodSplatter.SetActive(false);
					}
					if (_timeLimitHealth < 66 && _timeLimitHealth > 64) {
						_currentHealth = 0;
					}
					if (_timeLimitHealth < 59 && _timeLimitHealth > 57) {
						_currentHealth = 0;
					}
					// This window is only one second wide, between 50 and 51, unlike the
					// two-second windows around it; the same bounds recur in every mission.
					if (_timeLimitHealth < 51 && _timeLimitHealth > 50) {
						_currentHealth = 0;
					}
					if (_timeLimitHealth < 46 && _timeLimitHealth > 44) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 46 && _timeLimitHealth > 44) {
						_currentHealth = 0;
					}
					if (_timeLimitHealth < 41 && _timeLimitHealth > 39) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 36 && _timeLimitHealth > 34) {
						_currentHealth = 0;
					}

					if (_timeLimitHealth < 31 && _timeLimitHealth > 29) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 26 && _timeLimitHealth > 24) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 21 && _timeLimitHealth > 19) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 16 && _timeLimitHealth > 14) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 11 && _timeLimitHealth > 9) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 7 && _timeLimitHealth > 5) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 3 && _timeLimitHealth > 1) {
						_currentHealth = 0;
					}
					
					// After the full 120 seconds the timer goes negative; health stays 0 and the
					// label is enlarged, turned red and centered.
					if (_timeLimitHealth < 0) {
						_currentHealth = 0;
						GUI.skin.label.fontSize = 50;
						GUI.skin.label.normal.textColor = Color.red;
						GUI.skin.label.alignment = TextAnchor.MiddleCenter;
					}
					}
				}
				
				else if (SceneManager.getMission () == 2) {
					// Same timeline as mission 1 with steeper steps, reaching 0 with about 75
					// seconds left; damage stops once Score reaches 2. Both the 84 to 86 and the
					// 79 to 81 windows turn the blood image on, so it stays visible from about 34
					// to 44 seconds in.
					if(ScoreManager.Score < 2){
					if (_timeLimitHealth < 116 && _timeLimitHealth > 114) {
						_currentHealth = 90;
						BloodSplatter.SetActive(true);
					}
					
					if (_timeLimitHealth < 111 && _timeLimitHealth > 109) {
						_currentHealth = 80;
						BloodSplatter.SetActive(false);
					}
					
					if (_timeLimitHealth < 106 && _timeLimitHealth > 104) {
						_currentHealth = 72;
						BloodSplatter.SetActive(true);
					}
					if (_timeLimitHealth < 101 && _timeLimitHealth > 99) {
						_currentHealth = 60;
						BloodSplatter.SetActive(false);
					}
					
					if (_timeLimitHealth < 96 && _timeLimitHealth > 94) {
						_currentHealth = 45;
						BloodSplatter.SetActive(true);
					}
					if (_timeLimitHealth < 91 && _timeLimitHealth > 89) {
						_currentHealth = 33;
						BloodSplatter.SetActive(false);
					}
					if (_timeLimitHealth < 86 && _timeLimitHealth > 84) {
						_currentHealth = 22;
						BloodSplatter.SetActive(true);
					}
					if (_timeLimitHealth < 81 && _timeLimitHealth > 79) {
						_currentHealth = 16;
						BloodSplatter.SetActive(true);
					}
					if (_timeLimitHealth < 76 && _timeLimitHealth > 74) {
						_currentHealth = 0;
						BloodSplatter.SetActive(false);
					}
					if (_timeLimitHealth < 71 && _timeLimitHealth > 69) {
						_currentHealth = 0;
					}
					if (_timeLimitHealth < 66 && _timeLimitHealth > 64) {
						_currentHealth = 0;
					}
					if (_timeLimitHealth < 59 && _timeLimitHealth > 57) {
						_currentHealth = 0;
					}
					if (_timeLimitHealth < 51 && _timeLimitHealth > 50) {
						_currentHealth = 0;
					}
					if (_timeLimitHealth < 46 && _timeLimitHealth > 44) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 46 && _timeLimitHealth > 44) {
						_currentHealth = 0;
					}
					if (_timeLimitHealth < 41 && _timeLimitHealth > 39) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 36 && _timeLimitHealth > 34) {
						_currentHealth = 0;
					}

					if (_timeLimitHealth < 31 && _timeLimitHealth > 29) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 26 && _timeLimitHealth > 24) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 21 && _timeLimitHealth > 19) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 16 && _timeLimitHealth > 14) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 11 && _timeLimitHealth > 9) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 7 && _timeLimitHealth > 5) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 3 && _timeLimitHealth > 1) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 0) {
						_currentHealth = 0;
						GUI.skin.label.fontSize = 50;
						GUI.skin.label.normal.textColor = Color.red;
						GUI.skin.label.alignment = TextAnchor.MiddleCenter;
					}
					}
				}
				
				else if (SceneManager.getMission () == 3) {
					// Damage stops once Score reaches 4. Health falls more slowly here, down to 6
					// in the 50 to 51 window and to 0 between 44 and 46 seconds left, about 75
					// seconds in.
					if(ScoreManager.Score < 4){
					if (_timeLimitHealth < 116 && _timeLimitHealth > 114) {
						_currentHealth = 86;
						BloodSplatter.SetActive(true);
					}
					
					if (_timeLimitHealth < 111 && _timeLimitHealth > 109) {
						_currentHealth = 75;
						BloodSplatter.SetActive(false);
					}
					
					if (_timeLimitHealth < 106 && _timeLimitHealth > 104) {
						_currentHealth = 62;
						BloodSplatter.SetActive(true);
					}
					if (_timeLimitHealth < 101 && _timeLimitHealth > 99) {
						_currentHealth = 55;
						BloodSplatter.SetActive(false);
					}
					
					if (_timeLimitHealth < 96 && _timeLimitHealth > 94) {
						_currentHealth = 50;
						BloodSplatter.SetActive(true);
					}
					if (_timeLimitHealth < 91 && _timeLimitHealth > 89) {
						_currentHealth = 45;
						BloodSplatter.SetActive(false);
					}
					if (_timeLimitHealth < 86 && _timeLimitHealth > 84) {
						_currentHealth = 41;
						BloodSplatter.SetActive(true);
					}
					if (_timeLimitHealth < 81 && _timeLimitHealth > 79) {
						_currentHealth = 36;
						BloodSplatter.SetActive(false);
					}
					if (_timeLimitHealth < 76 && _timeLimitHealth > 74) {
						_currentHealth = 28;
						BloodSplatter.SetActive(true);
					}
					if (_timeLimitHealth < 71 && _timeLimitHealth > 69) {
						_currentHealth = 24;
						BloodSplatter.SetActive(false);
					}
					if (_timeLimitHealth < 66 && _timeLimitHealth > 64) {
						_currentHealth = 19;
						BloodSplatter.SetActive(true);
					}
					if (_timeLimitHealth < 59 && _timeLimitHealth > 57) {
						_currentHealth = 13;
						BloodSplatter.SetActive(false);
					}
					if (_timeLimitHealth < 51 && _timeLimitHealth > 50) {
						_currentHealth = 6;
						BloodSplatter.SetActive(true);
					}
					if (_timeLimitHealth < 46 && _timeLimitHealth > 44) {
						_currentHealth = 0;
						BloodSplatter.SetActive(false);
					}
					
					if (_timeLimitHealth < 46 && _timeLimitHealth > 44) {
						_currentHealth = 0;
					}
					if (_timeLimitHealth < 41 && _timeLimitHealth > 39) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 36 && _timeLimitHealth > 34) {
						_currentHealth = 0;
					}

					if (_timeLimitHealth < 31 && _timeLimitHealth > 29) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 26 && _timeLimitHealth > 24) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 21 && _timeLimitHealth > 19) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 16 && _timeLimitHealth > 14) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 11 && _timeLimitHealth > 9) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 7 && _timeLimitHealth > 5) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 3 && _timeLimitHealth > 1) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 0) {
						_currentHealth = 0;
						GUI.skin.label.fontSize = 50;
						GUI.skin.label.normal.textColor = Color.red;
						GUI.skin.label.alignment = TextAnchor.MiddleCenter;
					}
					}
				}
				
				else if (SceneManager.getMission () == 9) {
					// Damage runs only while ScoreManager._bossScore2 is below 2 and
					// Boss_run._missionNineEnd is still 0. Health hits 0 between 64 and 66 seconds
					// left, and the blood image stays on through the two windows before that.
					if(ScoreManager._bossScore2 < 2 && Boss_run._missionNineEnd == 0){
					if (_timeLimitHealth < 116 && _timeLimitHealth > 114) {
						_currentHealth = 90;
						BloodSplatter.SetActive(true);
					}
					
					if (_timeLimitHealth < 111 && _timeLimitHealth > 109) {
						_currentHealth = 82;
						BloodSplatter.SetActive(false);
					}
					
					if (_timeLimitHealth < 106 && _timeLimitHealth > 104) {
						_currentHealth = 71;
						BloodSplatter.SetActive(true);
					}
					if (_timeLimitHealth < 101 && _timeLimitHealth > 99) {
						_currentHealth = 60;
						BloodSplatter.SetActive(false);
					}
					
					if (_timeLimitHealth < 96 && _timeLimitHealth > 94) {
						_currentHealth = 52;
						BloodSplatter.SetActive(true);
					}
					if (_timeLimitHealth < 91 && _timeLimitHealth > 89) {
						_currentHealth = 45;
						BloodSplatter.SetActive(false);
					}
					if (_timeLimitHealth < 86 && _timeLimitHealth > 84) {
						_currentHealth = 32;
						BloodSplatter.SetActive(true);
					}
					if (_timeLimitHealth < 81 && _timeLimitHealth > 79) {
						_currentHealth = 20;
						BloodSplatter.SetActive(false);
					}
					if (_timeLimitHealth < 76 && _timeLimitHealth > 74) {
						_currentHealth = 11;
						BloodSplatter.SetActive(true);
					}
					if (_timeLimitHealth < 71 && _timeLimitHealth > 69) {
						_currentHealth = 5;
						BloodSplatter.SetActive(true);
					}
					if (_timeLimitHealth < 66 && _timeLimitHealth > 64) {
						_currentHealth = 0;
						BloodSplatter.SetActive(false);
					}
					if (_timeLimitHealth < 59 && _timeLimitHealth > 57) {
						_currentHealth = 0;
					}
					if (_timeLimitHealth < 51 && _timeLimitHealth > 50) {
						_currentHealth = 0;
					}
					if (_timeLimitHealth < 46 && _timeLimitHealth > 44) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 46 && _timeLimitHealth > 44) {
						_currentHealth = 0;
					}
					if (_timeLimitHealth < 41 && _timeLimitHealth > 39) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 36 && _timeLimitHealth > 34) {
						_currentHealth = 0;
					}

					if (_timeLimitHealth < 31 && _timeLimitHealth > 29) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 26 && _timeLimitHealth > 24) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 21 && _timeLimitHealth > 19) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 16 && _timeLimitHealth > 14) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 11 && _timeLimitHealth > 9) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 7 && _timeLimitHealth > 5) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 3 && _timeLimitHealth > 1) {
						_currentHealth = 0;
					}
					
					if (_timeLimitHealth < 0) {
						_currentHealth = 0;
						GUI.skin.label.fontSize = 50;
						GUI.skin.label.normal.textColor = Color.red;
						GUI.skin.label.alignment = TextAnchor.MiddleCenter;
					}
					}
				}	
				
				else if (SceneManager.getMission () == 7) {
					// Damage stops once ScoreManager._bossScore reaches 1. Inside this guard the
					// timer drops twice per repaint, so the windows arrive at double speed: below
					// 116 after about 2 seconds and below 0 after about 60.
					if(ScoreManager._bossScore < 1){
					//In Mission 7 the timer is decreased a second time, once a frame as well
					if (Event.current.type == EventType.Repaint)
						_timeLimitHealth -= Time.deltaTime;
					
					// The first two windows only lower health; the blood image first appears in
					// the 104 to 106 window.
					if (_timeLimitHealth < 116 && _timeLimitHealth > 114) {
						_currentHealth = 90;
					}
					
					if (_timeLimitHealth < 111 && _timeLimitHealth > 109) {
						_currentHealth = 85;
					}
					
					if (_timeLimitHealth < 106 && _timeLimitHealth > 104) {
						_currentHealth = 73;
						BloodSplatter.SetActive(true);
					}
					if (_timeLimitHealth < 101 && _timeLimitHealth > 99) {
						_currentHealth = 61;
						BloodSplatter.SetActive(false);
					}
					
					if (_timeLimitHealth < 96 && _timeLimitHealth > 94) {
						_currentHealth = 53;
						BloodSplatter.SetActive(true);
					}
					if (_timeLimitHealth < 91 && _timeLimitHealth > 89) {
						_currentHealth = 47;
						BloodSplatter.SetActive(false);
					}
					if (_timeLimitHealth < 86 && _timeLimitHealth > 84) {
						_currentHealth = 35;
						BloodSplatter.SetActive(true);
					}
					if (_timeLimitHealth < 81 && _timeLimitHealth > 79) {
						_currentHealth = 30;
						BloodSplatter.SetActive(false);
					}
					if (_timeLimitHealth < 76 && _timeLimitHealth > 74) {
						_currentHealth = 25;
						BloodSplatter.SetActive(true);
					}
					if (_timeLimitHealth < 71 && _timeLimitHealth > 69) {
						_currentHealth = 20;
						BloodSplatter.SetActive(false);
					}
					if (_timeLimitHealth < 66 && _timeLimitHealth > 64) {
						_currentHealth = 20;
						BloodSplatter.SetActive(true);
					}
					if (_timeLimitHealth < 59 && _timeLimitHealth > 57) {
						_currentHealth = 16;
						BloodSplatter.SetActive(true);
					}
					if (_timeLimitHealth < 51 && _timeLimitHealth > 50) {
						_currentHealth = 10;
						BloodSplatter.SetActive(false);
					}
					if (_timeLimitHealth < 46 && _timeLimitHealth > 44) {
						_currentHealth = 10;
					}
					
					// Both assignments in the 44 to 46 window run in order on each call, so health
					// ends at 8 there.
					if (_timeLimitHealth < 46 && _timeLimitHealth > 44) {
						_currentHealth = 8;
					}
					if (_timeLimitHealth < 41 && _timeLimitHealth > 39) {
						_currentHealth = 8;
					}
					
					if (_timeLimitHealth < 36 && _timeLimitHealth > 34) {
						_currentHealth = 7;
					}

					if (_timeLimitHealth < 31 && _timeLimitHealth > 29) {
						_currentHealth = 7;
					}
					
					if (_timeLimitHealth < 26 && _timeLimitHealth > 24) {
						_currentHealth = 6;
					}
					
					if (_timeLimitHealth < 21 && _timeLimitHealth > 19) {
						_currentHealth = 6;
					}
					
					if (_timeLimitHealth < 16 && _timeLimitHealth > 14) {
						_currentHealth = 5;
					}
					
					if (_timeLimitHealth < 11 && _timeLimitHealth > 9) {
						_currentHealth = 4;
					}
					
					if (_timeLimitHealth < 7 && _timeLimitHealth > 5) {
						_currentHealth = 3;
					}
					
					// On this path health bottoms out at 2 and never reaches 0, and because there
					// is no below-zero branch the label keeps its normal style.
					if (_timeLimitHealth < 3 && _timeLimitHealth > 1) {
						_currentHealth = 2;
					}
					}
				}
			}
		}
		
		//This portion is Mission 10 health that gets registered due to the cutscene
		if (SceneManager.getMission () == 10) {
			// Mission 10 runs its own short timeline under the same _missRatio and repaint rules.
			if (ScoreManager._missRatio > 0) {
				//Calls timeLimit to decrease once a frame, in the repaint pass
				if (Event.current.type == EventType.Repaint)
					_timeLimitHealth -= Time.deltaTime;
				
				//Timer left adjustment depending on where I want the actions to occur
				if (_timeLimitHealth < 118 && _timeLimitHealth > 115) {
					// Between 115 and 118 seconds left, health is held at full and _snipeAnimation
					// moves to 1. The next window overlaps this one from 115 to 116, so the blood
					// image appears while this still holds.
					_currentHealth = 100;
					_snipeAnimation = 1;
				}

				if (_timeLimitHealth < 116 && _timeLimitHealth > 114) {
					//Fail state causes the BloodSplatter Image to change.
					BloodSplatter.SetActive(true);
				}
				
				// Inside this window the timer jumps straight to 0. On the next frame the
				// subtraction takes it below 0, which triggers the death branch below.
				if (_timeLimitHealth < 114 && _timeLimitHealth > 110) {
					_timeLimitHealth = 0;
							
					// The blood image is hidden in the same call that zeroes the timer.
					BloodSplatter.SetActive(false);
				}
				
				if (_timeLimitHealth < 0) {
					// Once negative, the timer keeps falling, so this runs on every call: health
					// stays 0, Update then resets _snipeAnimation to 0, and an object tagged Enemy
					// is scheduled for destruction 2 seconds later.
					_currentHealth = 0;
					Destroy(GameObject.FindWithTag("Enemy"),2);
				}
			}
		}
		
		//Missions with no time limits to timeLeft are skipped and only gets the starting health of the player
		if (SceneManager.getMission () == 4 || SceneManager.getMission () == 5 || SceneManager.getMission () == 6 || SceneManager.getMission () == 8) {
			// Missions without a countdown pin health to full on every OnGUI call, overriding
			// anything else that writes the shared value, and their timer is never decremented
			// here.
			_currentHealth = 100;
		}
	}
}
