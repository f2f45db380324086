using UnityEngine;
using System.Collections;

/// <summary>
/// Places enemies and bystanders for the current mission at positions set in the Inspector. Each
/// spawn routine waits _startWait before placing anything.
/// </summary>
public class Spawn_Position : MonoBehaviour
{
	/// <summary>
	/// This is static, so it is shared by every Spawn_Position and outlives scene reloads.
	/// StartSpawning sets it per mission, and Update forces it to 0 while
	/// GUIController.restartFromPause is 1. The wave loops read it on every pass, so zeroing it ends
	/// a running loop after its current spawn.
	/// </summary>
	public static int _hazardCount;
	public int _civilianCount;
	public int _enemyBoss;
	public float _spawnWait;
	public float _startWait;
	public float _waveWait;
	/// <summary>
	/// This is the one-shot latch for the running-enemy trigger in Update: 0 means it has not
	/// fired, 1 means it has. It is static, so without the reset in Start it would stay at 1 from a
	/// previous scene and the trigger would never fire again.
	/// </summary>
	public static int check;

	/// <summary>
	/// These are yaw-only bystander facings, in degrees about the vertical axis. Each one is paired
	/// by hand with a map position in the spawn routines below, so changing an angle turns every
	/// bystander that uses it.
	/// </summary>
	Quaternion civilSpawnRotation = Quaternion.identity;
	Quaternion civilSpawnRotation3 = Quaternion.Euler(0f, 180f, 0f);
	Quaternion civilSpawnRotation2 = Quaternion.Euler(0f, 80f, 0f);
	Quaternion civilSpawnRotation4 = Quaternion.Euler(0f, 270f, 0f);
	Quaternion civilSpawnRotation5 = Quaternion.Euler(0f, 134f, 0f);
	Quaternion civilSpawnRotation6 = Quaternion.Euler(0f, -62f, 0f);
	Quaternion civilSpawnRotation7 = Quaternion.Euler(0f, 36.75f, 0f);
	Quaternion civilSpawnRotation8 = Quaternion.Euler(0f, -90f, 0f);
	Quaternion civilSpawnRotation9 = Quaternion.Euler(0f, 90f, 0f);
	Quaternion civilSpawnRotation10= Quaternion.Euler(0f, 70f, 0f);
	Quaternion civilSpawnRotation11= Quaternion.Euler(0f, 112f, 0f);
	Quaternion civilSpawnRotation12= Quaternion.Euler(0f, -58f, 0f);


	public GameObject _sniperEnemy;

	public GameObject _boss;
	public GameObject _boss2;

	public GameObject _walkingPoint;

	public GameObject _walkingEnemy1;
	public GameObject _walkingEnemy2;
	public GameObject _standEnemy1;
	public GameObject _standEnemy2;
	public GameObject _runningEnemy1;
	public GameObject _runningEnemy2;
	
	public GameObject _civil1;
	public GameObject _civil2;
	public GameObject _civil3;
	public GameObject _civil4;
	public GameObject _civil5;
	public GameObject _civil6;
	public GameObject _civil7;
	
	public Vector3 spawnLevel1_1;
	public Vector3 spawnLevel1_2;
	public Vector3 spawnLevel1_3;
	public Vector3 spawnLevel1_4;
	public Vector3 spawnLevel1_5;
	public Vector3 spawnLevel1_6;

	public Vector3 spawnLevel2_1;
	public Vector3 spawnLevel2_2;
	public Vector3 spawnLevel2_3;
	public Vector3 spawnLevel2_4;
	public Vector3 spawnLevel2_5;
	public Vector3 spawnLevel2_6;
	public Vector3 spawnLevel2_7;
	public Vector3 spawnLevel2_8;

	public Vector3 spawnWalkingPosition1;
	public Vector3 spawnWalkingPosition2;
	public Vector3 spawnWalkingPosition3;
	public Vector3 spawnWalkingPosition4;

	public Vector3 spawnLevel3_1;
	public Vector3 spawnLevel3_2;
	public Vector3 spawnLevel3_3;
	public Vector3 spawnLevel3_4;

	public Vector3 spawnLevel4_1;
	public Vector3 spawnLevel4_2;
	public Vector3 spawnLevel4_3;
	public Vector3 spawnLevel4_4;

	public Vector3 spawnValues5_1;
	public Vector3 spawnValues5_2;
	public Vector3 spawnValues5_3;
	public Vector3 spawnValues5_4;
	public Vector3 spawnValues5_5;
	public Vector3 spawnValues5_6;
	public Vector3 spawnValues5_7;
	public Vector3 spawnValues5_8;
	public Vector3 spawnValues5_9;

	public Vector3 spawnLevel6_1;
	public Vector3 spawnLevel6_2;
	public Vector3 spawnLevel6_3;
	public Vector3 spawnLevel6_4;

	public Vector3 _bossCarSpawnPosition;
	public GameObject BossCar;

	public Vector3 spawnLevel7_1;
	public Vector3 spawnLevel7_2;
	public Vector3 spawnLevel7_3;

	public Vector3 spawnLevel8_1;
	public Vector3 spawnLevel8_2;
	public Vector3 spawnLevel8_4;
	public Vector3 spawnLevel8_5;

	public Vector3 spawnLevel9_1;
	public Vector3 spawnLevel9_2;
	public Vector3 spawnLevel9_3;
	public Vector3 spawnLevel9_4;
	public Vector3 spawnLevel9_5;

	public Vector3 spawnLevel10_1;
	public Vector3 spawnLevel10_2;
	public Vector3 spawnLevel10_3;
	public Vector3 spawnLevel10_4;
	public Vector3 spawnLevel10_5;

	public Vector3 Oldman;
	public Vector3 ManStanding;
	public Vector3 Boy;
	public Vector3 Office;

	public Vector3 civil_3;
	public Vector3 civil_4;
	public Vector3 civil_5;
	public Vector3 civil_13;
	public Vector3 civil_14;
	public Vector3 civil_6;
	public Vector3 civil_7;
	public Vector3 civil_8;
	public Vector3 civil_9;
	public Vector3 civil_10;
	public Vector3 civil_11;
	public Vector3 civil_12;
	public Vector3 civil_15;
	public Vector3 civil_16;

	void Start ()
	{
		// This clears the static latch each time the scene starts, so the three running enemies
		// can spawn once per play-through.
		check = 0;
	}

	/// <summary>
	/// This selects the routines for the mission from SceneManager.getMission. Mission 0, or any
	/// number above 10, starts nothing. _hazardCount must be set before StartCoroutine, because
	/// each wave loop reads it after its start delay. For example, mission 4 spawns 25 enemies and
	/// takes _startWait + 25 × _spawnWait before _waveWait begins.
	/// </summary>
	public void StartSpawning()
	{
		if (SceneManager.getMission () != 0)
		{
			if(SceneManager.getMission () == 1)
			{
				_hazardCount = 1;
				StartCoroutine (SpawnWaves1 ());
				StartCoroutine (SpawnCivilians ());
			}
			if(SceneManager.getMission () == 2)
			{
				_hazardCount = 1;
				StartCoroutine (SpawnWaves2 ());
				StartCoroutine (SpawnCivilians ());
			}
			if(SceneManager.getMission () == 3)
			{
				_hazardCount = 4;
				StartCoroutine (SpawnWaves3 ());
				StartCoroutine (SpawnCivilians2 ());
			}
			if(SceneManager.getMission () == 4)
			{
				_hazardCount = 25;
				StartCoroutine (SpawnWaves4 ());
				StartCoroutine (SpawnCivilians3 ());
			}
			if(SceneManager.getMission () == 5)
			{
				_hazardCount = 6;
				StartCoroutine (SpawnWaves5 ());
				StartCoroutine (SpawnCivilians ());
			}
			if(SceneManager.getMission () == 6)
			{
				_hazardCount = 1;
				StartCoroutine (SpawnWaves6 ());
				StartCoroutine (SpawnCivilians ());
			}
			// Mission 7 runs SpawnWaves7 and SpawnWaves8 side by side. Both wait the same
			// _startWait, so the boss car, its guards and the mission 8 stand positions all appear
			// on the same frame. No civilian routine runs for this mission.
			if(SceneManager.getMission () == 7)
			{
				_hazardCount = 1;
				StartCoroutine (SpawnWaves7 ());
				StartCoroutine (SpawnWaves8 ());
			}
			// Mission 8 starts no civilian routine. Only the five fixed stand enemies appear.
			if(SceneManager.getMission () == 8)
			{
				_hazardCount = 4;
				StartCoroutine (SpawnWaves8 ());
			}
			if(SceneManager.getMission () == 9)
			{
				_hazardCount = 5;
				StartCoroutine (SpawnWaves9 ());
				StartCoroutine (SpawnCivilians3 ());
			}
			if(SceneManager.getMission () == 10)
			{
				_hazardCount = 5;
				StartCoroutine (SpawnWaves10 ());
				StartCoroutine (SpawnCivilians ());
			}
		}
	}

	void Update()
	{
		// Zeroing the count does not stop coroutines that are already running. It only makes their
		// for-loops exit at the next check. Routines that spawn a fixed set are unaffected once
		// their delay has ended.
		if(GUIController.restartFromPause == 1)
		{
			_hazardCount = 0;
		}

		// This fires only when Enemy_Stand._instantiateEnemy reaches 1 and the latch is still 0.
		// It reuses the mission 5 positions spawnValues5_7 to spawnValues5_9 whatever the current
		// mission is.
		if(Enemy_Stand._instantiateEnemy == 1 && check == 0)
		{
			Vector3 spawnPosition1 = new Vector3 (spawnValues5_7.x, spawnValues5_7.y, spawnValues5_7.z);
			Vector3 spawnPosition2 = new Vector3 (spawnValues5_8.x, spawnValues5_8.y, spawnValues5_8.z);
			Vector3 spawnPosition3 = new Vector3 (spawnValues5_9.x, spawnValues5_9.y, spawnValues5_9.z);
			
			Quaternion spawnRotation = Quaternion.identity;
			
			Instantiate (_runningEnemy1, spawnPosition1, spawnRotation);
			Instantiate (_runningEnemy1, spawnPosition2, spawnRotation);
			Instantiate (_runningEnemy1, spawnPosition3, spawnRotation);
			check = 1; // Stops it executing again
		}
	}

	/// <summary>
	/// Each pass of this loop picks one of six positions, each with a fixed enemy type.
	/// Random.Range with ints excludes the upper bound, so (0, 6) yields 0 to 5.
	/// </summary>
	IEnumerator SpawnWaves1()
	{
		yield return new WaitForSeconds (_startWait);
		// With _hazardCount at 1, which is mission 1's value, exactly one enemy spawns, so the
		// mission 1 enemy is a single random pick.
		for (int i = 0; i < _hazardCount; i++)
		{
			Vector3 spawnPosition1 = new Vector3 (spawnLevel1_1.x, spawnLevel1_1.y, spawnLevel1_1.z);
			Vector3 spawnPosition2 = new Vector3 (spawnLevel1_2.x, spawnLevel1_2.y, spawnLevel1_2.z);
			Vector3 spawnPosition3 = new Vector3 (spawnLevel1_3.x, spawnLevel1_3.y, spawnLevel1_3.z);
			Vector3 spawnPosition4 = new Vector3 (spawnLevel1_4.x, spawnLevel1_4.y, spawnLevel1_4.z);
			Vector3 spawnPosition5 = new Vector3 (spawnLevel1_5.x, spawnLevel1_5.y, spawnLevel1_5.z);
			Vector3 spawnPosition6 = new Vector3 (spawnLevel1_6.x, spawnLevel1_6.y, spawnLevel1_6.z);
			Quaternion spawnRotation = Quaternion.identity;

			int _randomNumber = Random.Range(0, 6);
			switch(_randomNumber) 
			{
				case 0:		Instantiate (_walkingEnemy1, spawnPosition1, spawnRotation);
							break;

				case 1: 	Instantiate (_standEnemy1, spawnPosition2, spawnRotation);
							break;
			
				case 2: 	Instantiate (_walkingEnemy2, spawnPosition3, spawnRotation);
							break;

				case 3: 	Instantiate (_standEnemy2, spawnPosition4, spawnRotation);
							break;

				case 4: 	Instantiate (_walkingEnemy2, spawnPosition5, spawnRotation);
							break;
				
				case 5: 	Instantiate (_walkingEnemy1, spawnPosition6, spawnRotation);
							break;
			}

			yield return new WaitForSeconds (_spawnWait);
		}
		// This final wait runs after the last spawn and nothing follows it, so it only delays the
		// end of the coroutine.
		yield return new WaitForSeconds (_waveWait);
	}

	/// <summary>
	/// Each pass spawns a pair of walking enemies plus a _walkingPoint at the matching
	/// spawnWalkingPosition. The pair and the point belong together, so a new case must add all
	/// three.
	/// </summary>
	IEnumerator SpawnWaves2()
	{
		yield return new WaitForSeconds (_startWait);
		for (int i = 0; i < _hazardCount; i++)
		{
				Vector3 spawnPosition1 = new Vector3 (spawnLevel2_1.x, spawnLevel2_1.y, spawnLevel2_1.z);
				Vector3 spawnPosition2 = new Vector3 (spawnLevel2_2.x, spawnLevel2_2.y, spawnLevel2_2.z);
				Vector3 spawnPosition3 = new Vector3 (spawnLevel2_3.x, spawnLevel2_3.y, spawnLevel2_3.z);
				Vector3 spawnPosition4 = new Vector3 (spawnLevel2_4.x, spawnLevel2_4.y, spawnLevel2_4.z);
				Vector3 spawnPosition5 = new Vector3 (spawnLevel2_5.x, spawnLevel2_5.y, spawnLevel2_5.z);
				Vector3 spawnPosition6 = new Vector3 (spawnLevel2_6.x, spawnLevel2_6.y, spawnLevel2_6.z);
				Vector3 spawnPosition7 = new Vector3 (spawnLevel2_7.x, spawnLevel2_7.y, spawnLevel2_7.z);
				Vector3 spawnPosition8 = new Vector3 (spawnLevel2_8.x, spawnLevel2_8.y, spawnLevel2_8.z);
				Quaternion spawnRotation = Quaternion.identity;

			// The int overload of Random.Range excludes the maximum, so this yields 0 to 3.
			int _randomNumber = Random.Range(0, 4);

			switch(_randomNumber) 
			{
				case 0: 	Vector3 WalkingPosition1 = new Vector3 (spawnWalkingPosition1.x, spawnWalkingPosition1.y, spawnWalkingPosition1.z);
							// The two walkers face opposite-ish headings, 80° and 180°. These
							// rotations are shared with bystanders, so editing civilSpawnRotation2
							// or civilSpawnRotation3 also turns civilians.
							Instantiate (_walkingEnemy1, spawnPosition1, civilSpawnRotation2);
							Instantiate (_walkingEnemy2, spawnPosition2, civilSpawnRotation3);
							Instantiate (_walkingPoint, WalkingPosition1, spawnRotation);
							break;

				case 1: 	Vector3 WalkingPosition2 = new Vector3 (spawnWalkingPosition2.x, spawnWalkingPosition2.y, spawnWalkingPosition2.z);
							Instantiate (_walkingEnemy1, spawnPosition3, civilSpawnRotation2);
							Instantiate (_walkingEnemy2, spawnPosition4, civilSpawnRotation3);
							Instantiate (_walkingPoint, WalkingPosition2, spawnRotation);
							break;
					
				case 2: 	Vector3 WalkingPosition3 = new Vector3 (spawnWalkingPosition3.x, spawnWalkingPosition3.y, spawnWalkingPosition3.z);
							Instantiate (_walkingEnemy1, spawnPosition5, civilSpawnRotation2);
							Instantiate (_walkingEnemy2, spawnPosition6, civilSpawnRotation3);
							Instantiate (_walkingPoint, WalkingPosition3, spawnRotation);
							break;

				case 3: 	Vector3 WalkingPosition4 = new Vector3 (spawnWalkingPosition4.x, spawnWalkingPosition4.y, spawnWalkingPosition4.z);
							Instantiate (_walkingEnemy1, spawnPosition7, civilSpawnRotation2);
							Instantiate (_walkingEnemy2, spawnPosition8, civilSpawnRotation3);
							Instantiate (_walkingPoint, WalkingPosition4, spawnRotation);
							break;
			}
			
			yield return new WaitForSeconds (_spawnWait);
		}
		yield return new WaitForSeconds (_waveWait);
	}


	/// <summary>
	/// This places four stand enemies once, without a loop, so the value 4 that mission 3 sets for
	/// _hazardCount has no effect here.
	/// </summary>
	IEnumerator SpawnWaves3()
	{
		yield return new WaitForSeconds (_startWait);

		Vector3 spawnPosition1_3 = new Vector3 (spawnLevel3_1.x, spawnLevel3_1.y, spawnLevel3_1.z);
		Vector3 spawnPosition2_3 = new Vector3 (spawnLevel3_2.x, spawnLevel3_2.y, spawnLevel3_2.z);
		Vector3 spawnPosition3_3 = new Vector3 (spawnLevel3_3.x, spawnLevel3_3.y, spawnLevel3_3.z);
		Vector3 spawnPosition4_3 = new Vector3 (spawnLevel3_4.x, spawnLevel3_4.y, spawnLevel3_4.z);
		Quaternion spawnRotation = Quaternion.identity;

		Instantiate (_standEnemy1, spawnPosition1_3, civilSpawnRotation7);
		Instantiate (_standEnemy2, spawnPosition2_3, spawnRotation);
		Instantiate (_standEnemy1, spawnPosition3_3, civilSpawnRotation4);
		Instantiate (_standEnemy2, spawnPosition4_3, spawnRotation);
	}

	/// <summary>
	/// This picks one of four running-enemy spots per pass. With mission 4's count of 25, the same
	/// spot is expected to be used several times, so enemies can stack on one position.
	/// </summary>
	IEnumerator SpawnWaves4()
	{
		yield return new WaitForSeconds (_startWait);
		for (int i = 0; i < _hazardCount; i++)
		{
			Vector3 spawnPosition1_4 = new Vector3 (spawnLevel4_1.x, spawnLevel4_1.y, spawnLevel4_1.z);
			Vector3 spawnPosition2_4 = new Vector3 (spawnLevel4_2.x, spawnLevel4_2.y, spawnLevel4_2.z);
			Vector3 spawnPosition3_4 = new Vector3 (spawnLevel4_3.x, spawnLevel4_3.y, spawnLevel4_3.z);
			Vector3 spawnPosition4_4 = new Vector3 (spawnLevel4_4.x, spawnLevel4_4.y, spawnLevel4_4.z);
			
			Quaternion spawnRotation = Quaternion.identity;

			
			int _randomNumber = Random.Range(0, 4);

			switch(_randomNumber) 
			{
				case 0: 	Instantiate (_runningEnemy1, spawnPosition1_4, spawnRotation);
							break;

				case 1: 	Instantiate (_runningEnemy2, spawnPosition2_4, spawnRotation);
							break;

				case 2: 	Instantiate (_runningEnemy1, spawnPosition3_4, spawnRotation);
							break;

				case 3: 	Instantiate (_runningEnemy2, spawnPosition4_4, spawnRotation);
							break;
			}
			
			yield return new WaitForSeconds (_spawnWait);
		}
		yield return new WaitForSeconds (_waveWait);
	}



	/// <summary>
	/// This places six fixed enemies in one frame after the delay. spawnValues5_7 to spawnValues5_9
	/// are kept for the trigger in Update.
	/// </summary>
	IEnumerator SpawnWaves5()
	{
			yield return new WaitForSeconds (_startWait);

			Vector3 spawnPosition1_5 = new Vector3 (spawnValues5_1.x, spawnValues5_1.y, spawnValues5_1.z);
			Vector3 spawnPosition2_5 = new Vector3 (spawnValues5_2.x, spawnValues5_2.y, spawnValues5_2.z);
			Vector3 spawnPosition3_5 = new Vector3 (spawnValues5_3.x, spawnValues5_3.y, spawnValues5_3.z);
			Vector3 spawnPosition4_5 = new Vector3 (spawnValues5_4.x, spawnValues5_4.y, spawnValues5_4.z);
			Vector3 spawnPosition5_5 = new Vector3 (spawnValues5_5.x, spawnValues5_5.y, spawnValues5_5.z);
			Vector3 spawnPosition6_5 = new Vector3 (spawnValues5_6.x, spawnValues5_6.y, spawnValues5_6.z);
			
			Quaternion spawnRotation = Quaternion.identity;
			
			Instantiate (_walkingEnemy2, spawnPosition1_5, spawnRotation);
			Instantiate (_standEnemy2, spawnPosition2_5, spawnRotation);
			Instantiate (_walkingEnemy2, spawnPosition3_5, spawnRotation);
			Instantiate (_standEnemy1, spawnPosition4_5, spawnRotation);
			Instantiate (_standEnemy1, spawnPosition5_5, spawnRotation);
			Instantiate (_standEnemy1, spawnPosition6_5, spawnRotation);
	}


	/// <summary>
	/// Mission 6 sets a count of 1, so one random stand enemy out of four positions spawns.
	/// </summary>
	IEnumerator SpawnWaves6()
	{
		yield return new WaitForSeconds (_startWait);

		for (int i = 0; i < _hazardCount; i++)
		{
			Vector3 spawnPosition1_6 = new Vector3 (spawnLevel6_1.x, spawnLevel6_1.y, spawnLevel6_1.z);
			Vector3 spawnPosition2_6 = new Vector3 (spawnLevel6_2.x, spawnLevel6_2.y, spawnLevel6_2.z);
			Vector3 spawnPosition3_6 = new Vector3 (spawnLevel6_3.x, spawnLevel6_3.y, spawnLevel6_3.z);
			Vector3 spawnPosition4_6 = new Vector3 (spawnLevel6_4.x, spawnLevel6_4.y, spawnLevel6_4.z);
			
			Quaternion spawnRotation = Quaternion.identity;

			
			int _randomNumber = Random.Range(0, 4);

			switch(_randomNumber) 
			{
				case 0: 	Instantiate (_standEnemy1, spawnPosition1_6, spawnRotation);
							break;

				case 1: 	Instantiate (_standEnemy2, spawnPosition2_6, spawnRotation);
							break;

				case 2: 	Instantiate (_standEnemy1, spawnPosition3_6, spawnRotation);
							break;

				case 3: 	Instantiate (_standEnemy2, spawnPosition4_6, spawnRotation);
							break;
			}
			
			yield return new WaitForSeconds (_spawnWait);
		}
		yield return new WaitForSeconds (_waveWait);
	}

	/// <summary>
	/// This spawns a bystander at civil_3, the boss car with identity rotation, and three stand
	/// guards that reuse the car's rotation.
	/// </summary>
	IEnumerator SpawnWaves7()
	{
		yield return new WaitForSeconds (_startWait);
		
		Vector3 civilPosition3 = new Vector3 (civil_3.x, civil_3.y, civil_3.z);
		Instantiate (_civil1, civilPosition3, civilSpawnRotation3);
		
		
		Vector3 BossCarSpawn = new Vector3 (_bossCarSpawnPosition.x, _bossCarSpawnPosition.y, _bossCarSpawnPosition.z);
		Quaternion bossCarSpawnRotation = Quaternion.identity;
		Instantiate (BossCar, BossCarSpawn, bossCarSpawnRotation);
		
		
		Vector3 spawnPosition1_7 = new Vector3 (spawnLevel7_1.x, spawnLevel7_1.y, spawnLevel7_1.z);
		Vector3 spawnPosition2_7 = new Vector3 (spawnLevel7_2.x, spawnLevel7_2.y, spawnLevel7_2.z);
		Vector3 spawnPosition3_7 = new Vector3 (spawnLevel7_3.x, spawnLevel7_3.y, spawnLevel7_3.z);
		
		Instantiate (_civil1, civilPosition3, civilSpawnRotation3);
		
		Instantiate (_standEnemy1, spawnPosition1_7, bossCarSpawnRotation);
		Instantiate (_standEnemy2, spawnPosition2_7, bossCarSpawnRotation);
		Instantiate (_standEnemy2, spawnPosition3_7, bossCarSpawnRotation);
	}

	/// <summary>
	/// The last enemy borrows spawnLevel3_2 from mission 3 rather than a mission 8 position. Moving
	/// that mission 3 point moves this enemy too.
	/// </summary>
	IEnumerator SpawnWaves8()
	{
		yield return new WaitForSeconds (_startWait);

		Vector3 spawnPosition1_8 = new Vector3 (spawnLevel8_1.x, spawnLevel8_1.y, spawnLevel8_1.z);
		Vector3 spawnPosition2_8 = new Vector3 (spawnLevel8_2.x, spawnLevel8_2.y, spawnLevel8_2.z);
		Vector3 spawnPosition4_8 = new Vector3 (spawnLevel8_4.x, spawnLevel8_4.y, spawnLevel8_4.z);
		Vector3 spawnPosition5_8 = new Vector3 (spawnLevel8_5.x, spawnLevel8_5.y, spawnLevel8_5.z);

		Vector3 spawnPosition2_3 = new Vector3 (spawnLevel3_2.x, spawnLevel3_2.y, spawnLevel3_2.z);

		Quaternion spawnRotation = Quaternion.identity;

		Instantiate (_standEnemy1, spawnPosition1_8, spawnRotation);
		Instantiate (_standEnemy1, spawnPosition2_8, spawnRotation);
		Instantiate (_standEnemy2, spawnPosition4_8, spawnRotation);
		Instantiate (_standEnemy2, spawnPosition5_8, spawnRotation);
		Instantiate (_standEnemy2, spawnPosition2_3, spawnRotation);
	}
	

	/// <summary>
	/// Two _boss2 instances spawn at spawnLevel9_4 and spawnLevel9_5 alongside three stand enemies.
	/// Two of the stand enemies reuse the bystander facings of 36.75° and 80°.
	/// </summary>
	IEnumerator SpawnWaves9()
	{
		yield return new WaitForSeconds (_startWait);
		
		Vector3 spawnPosition1_9 = new Vector3 (spawnLevel9_1.x, spawnLevel9_1.y, spawnLevel9_1.z);
		Vector3 spawnPosition2_9 = new Vector3 (spawnLevel9_2.x, spawnLevel9_2.y, spawnLevel9_2.z);
		Vector3 spawnPosition3_9 = new Vector3 (spawnLevel9_3.x, spawnLevel9_3.y, spawnLevel9_3.z);
		Vector3 spawnPosition4_9 = new Vector3 (spawnLevel9_4.x, spawnLevel9_4.y, spawnLevel9_4.z);
		Vector3 spawnPosition5_9 = new Vector3 (spawnLevel9_5.x, spawnLevel9_5.y, spawnLevel9_5.z);

		Quaternion spawnRotation = Quaternion.identity;
		
		Instantiate (_standEnemy1, spawnPosition1_9, spawnRotation);
		Instantiate (_standEnemy2, spawnPosition2_9, civilSpawnRotation7);
		Instantiate (_standEnemy2, spawnPosition3_9, civilSpawnRotation2);

		Instantiate (_boss2, spawnPosition4_9, spawnRotation);
		Instantiate (_boss2, spawnPosition5_9, spawnRotation);

	}


	IEnumerator SpawnWaves10()
	{
		yield return new WaitForSeconds (_startWait);
		
		Vector3 spawnPosition1_10 = new Vector3 (spawnLevel10_1.x, spawnLevel10_1.y, spawnLevel10_1.z);
		Vector3 spawnPosition2_10 = new Vector3 (spawnLevel10_2.x, spawnLevel10_2.y, spawnLevel10_2.z);
		Vector3 spawnPosition3_10 = new Vector3 (spawnLevel10_3.x, spawnLevel10_3.y, spawnLevel10_3.z);
		Vector3 spawnPosition4_10 = new Vector3 (spawnLevel10_4.x, spawnLevel10_4.y, spawnLevel10_4.z);
		Vector3 spawnPosition5_10 = new Vector3 (spawnLevel10_5.x, spawnLevel10_5.y, spawnLevel10_5.z);
		
		Quaternion spawnRotation = Quaternion.identity;


		int _randomNumber = Random.Range(0, 4);
		
		switch(_randomNumber) 
		{
			case 0 : 	Instantiate (_standEnemy1, spawnPosition1_10, spawnRotation);
						Instantiate (_standEnemy2, spawnPosition2_10, spawnRotation);
						Instantiate (_standEnemy2, spawnPosition3_10, spawnRotation);

						Instantiate (_standEnemy1, spawnPosition4_10, spawnRotation);
						Instantiate (_standEnemy1, spawnPosition5_10, spawnRotation);
						break;

			case 1 : 	Instantiate (_standEnemy1, spawnPosition1_10, spawnRotation);
						Instantiate (_standEnemy2, spawnPosition2_10, spawnRotation);
						Instantiate (_standEnemy2, spawnPosition3_10, spawnRotation);
						Instantiate (_standEnemy1, spawnPosition4_10, spawnRotation);
						Instantiate (_standEnemy1, spawnPosition5_10, spawnRotation);
						break;
			
			case 2 : 	Instantiate (_standEnemy1, spawnPosition1_10, spawnRotation);
						Instantiate (_standEnemy2, spawnPosition2_10, spawnRotation);
						Instantiate (_standEnemy2, spawnPosition3_10, spawnRotation);
						
						Instantiate (_standEnemy1, spawnPosition4_10, spawnRotation);
						Instantiate (_standEnemy1, spawnPosition5_10, spawnRotation);
						break;

			case 3 :	Instantiate (_standEnemy1, spawnPosition1_10, spawnRotation);
						Instantiate (_standEnemy2, spawnPosition2_10, spawnRotation);
						Instantiate (_standEnemy2, spawnPosition3_10, spawnRotation);
						Instantiate (_standEnemy1, spawnPosition4_10, spawnRotation);
						Instantiate (_standEnemy1, spawnPosition5_10, spawnRotation);
						break;
		}
	}


	/// <summary>
	/// This picks one of six fixed bystander layouts, from 0 to 5, and spawns five or six civilians
	/// in one frame. civil_4, civil_13, civil_14 and Office are never read here. civilPosition13 is
	/// taken from civil_15 despite its name.
	/// </summary>
	IEnumerator SpawnCivilians()
	{
		yield return new WaitForSeconds (_startWait);		 	
		
		Vector3 civilPosition1 = new Vector3 (Oldman.x, Oldman.y, Oldman.z);
		Vector3 civilPosition2 = new Vector3 (ManStanding.x, ManStanding.y, ManStanding.z);
		Vector3 civilPosition3 = new Vector3 (civil_3.x, civil_3.y, civil_3.z);
		Vector3 civilPosition4 = new Vector3 (Boy.x, Boy.y, Boy.z);
		Vector3 civilPosition5 = new Vector3 (civil_5.x, civil_5.y, civil_5.z);
		Vector3 civilPosition6 = new Vector3 (civil_6.x, civil_6.y, civil_6.z);
		Vector3 civilPosition7 = new Vector3 (civil_7.x, civil_7.y, civil_7.z);
		Vector3 civilPosition8 = new Vector3 (civil_8.x, civil_8.y, civil_8.z);
		Vector3 civilPosition9 = new Vector3 (civil_9.x, civil_9.y, civil_9.z);
		Vector3 civilPosition10 = new Vector3 (civil_10.x, civil_10.y, civil_10.z);
		Vector3 civilPosition11 = new Vector3 (civil_11.x, civil_11.y, civil_11.z);
		Vector3 civilPosition12 = new Vector3 (civil_12.x, civil_12.y, civil_12.z);
		Vector3 civilPosition13 = new Vector3 (civil_15.x, civil_15.y, civil_15.z);
		Vector3 civilPosition16 = new Vector3 (civil_16.x, civil_16.y, civil_16.z);

		// The upper bound is exclusive, so all six cases, 0 to 5, can be chosen.
		int _randomNumber = Random.Range(0, 6);

		switch(_randomNumber) 
		{
			case 0 : 	Instantiate (_civil7, civilPosition1, civilSpawnRotation);
						Instantiate (_civil5, civilPosition2, civilSpawnRotation6);
						Instantiate (_civil2, civilPosition6, civilSpawnRotation9);
						Instantiate (_civil2, civilPosition7, civilSpawnRotation8);
						Instantiate (_civil1, civilPosition5, civilSpawnRotation7);
						Instantiate (_civil5, civilPosition13, civilSpawnRotation12);
						break;

			case 1 : 	Instantiate (_civil1, civilPosition3, civilSpawnRotation3);
						Instantiate (_civil4, civilPosition4, civilSpawnRotation11);
						Instantiate (_civil1, civilPosition5, civilSpawnRotation7);
						Instantiate (_civil5, civilPosition13, civilSpawnRotation12);
						Instantiate (_civil2, civilPosition9, civilSpawnRotation3);
						Instantiate (_civil2, civilPosition6, civilSpawnRotation9);
						break;
			
			case 2 : 	Instantiate (_civil2, civilPosition7, civilSpawnRotation8);
						Instantiate (_civil3, civilPosition11, civilSpawnRotation10);
						Instantiate (_civil2, civilPosition8, civilSpawnRotation);

						Instantiate (_civil1, civilPosition2, civilSpawnRotation6);
						Instantiate (_civil1, civilPosition5, civilSpawnRotation7);
						Instantiate (_civil5, civilPosition13, civilSpawnRotation12);
						break;

			case 3 : 	Instantiate (_civil1, civilPosition3, civilSpawnRotation3);
						Instantiate (_civil4, civilPosition4, civilSpawnRotation11);
						Instantiate (_civil3, civilPosition12, civilSpawnRotation);
						Instantiate (_civil2, civilPosition6, civilSpawnRotation9);

						Instantiate (_civil2, civilPosition7, civilSpawnRotation8);
			break;

			case 4 :	Instantiate (_civil2, civilPosition9, civilSpawnRotation3);
						Instantiate (_civil2, civilPosition6, civilSpawnRotation9);
						Instantiate (_civil7, civilPosition1, civilSpawnRotation5);
						Instantiate (_civil1, civilPosition3, civilSpawnRotation3);
						Instantiate (_civil6, civilPosition16, civilSpawnRotation);
			break;

			case 5 : 	Instantiate (_civil1, civilPosition3, civilSpawnRotation3);
						Instantiate (_civil2, civilPosition8, civilSpawnRotation);

						Instantiate (_civil2, civilPosition6, civilSpawnRotation9);

						Instantiate (_civil3, civilPosition11, civilSpawnRotation10);
						Instantiate (_civil5, civilPosition12, civilSpawnRotation12);
			break;
		}
	}

	/// <summary>
	/// This picks one of three layouts, 0 to 2. Every layout includes _civil6 at civil_16.
	/// </summary>
	IEnumerator SpawnCivilians2()
	{
		yield return new WaitForSeconds (_startWait);		 	
		
		Vector3 civilPosition4 = new Vector3 (Boy.x, Boy.y, Boy.z);
		Vector3 civilPosition5 = new Vector3 (civil_5.x, civil_5.y, civil_5.z);
		Vector3 civilPosition6 = new Vector3 (civil_6.x, civil_6.y, civil_6.z);
		Vector3 civilPosition7 = new Vector3 (civil_7.x, civil_7.y, civil_7.z);
		Vector3 civilPosition8 = new Vector3 (civil_8.x, civil_8.y, civil_8.z);
		Vector3 civilPosition9 = new Vector3 (civil_9.x, civil_9.y, civil_9.z);
		Vector3 civilPosition10 = new Vector3 (civil_10.x, civil_10.y, civil_10.z);
		Vector3 civilPosition11 = new Vector3 (civil_11.x, civil_11.y, civil_11.z);
		Vector3 civilPosition12 = new Vector3 (civil_12.x, civil_12.y, civil_12.z);
		Vector3 civilPosition13 = new Vector3 (civil_13.x, civil_13.y, civil_13.z);
		Vector3 civilPosition14 = new Vector3 (civil_14.x, civil_14.y, civil_14.z);
		Vector3 civilPosition16 = new Vector3 (civil_16.x, civil_16.y, civil_16.z);
		Vector3 civilPosition1 = new Vector3 (Oldman.x, Oldman.y, Oldman.z);
		Vector3 civilPosition2 = new Vector3 (ManStanding.x, ManStanding.y, ManStanding.z);


		// The upper bound is exclusive, so this yields 0, 1 or 2, and each case can occur.
		int _randomNumber = Random.Range(0, 3);
		switch(_randomNumber) 
		{			
			case 0 : 	Instantiate (_civil7, civilPosition1, civilSpawnRotation);
						Instantiate (_civil5, civilPosition2, civilSpawnRotation6);
						Instantiate (_civil4, civilPosition4, civilSpawnRotation11);
						Instantiate (_civil2, civilPosition9, civilSpawnRotation3);
						Instantiate (_civil6, civilPosition16, civilSpawnRotation);
			break;

			case 1 : 	Instantiate (_civil7, civilPosition1, civilSpawnRotation);
						Instantiate (_civil5, civilPosition2, civilSpawnRotation6);
						Instantiate (_civil3, civilPosition12, civilSpawnRotation);
						Instantiate (_civil2, civilPosition6, civilSpawnRotation9);
						Instantiate (_civil2, civilPosition7, civilSpawnRotation8);
						Instantiate (_civil6, civilPosition16, civilSpawnRotation);
			break;

			case 2 : 	Instantiate (_civil1, civilPosition5, civilSpawnRotation7);
						Instantiate (_civil2, civilPosition8, civilSpawnRotation);
						
						Instantiate (_civil4, civilPosition4, civilSpawnRotation11);

						Instantiate (_civil2, civilPosition6, civilSpawnRotation9);
						Instantiate (_civil3, civilPosition11, civilSpawnRotation10);
						Instantiate (_civil6, civilPosition16, civilSpawnRotation);
			break;
		}
	}

	/// <summary>
	/// Random.Range(0, 1) with ints always returns 0, so this layout is the same on every run.
	/// Raising the bound without adding cases would spawn no civilians for results the switch does
	/// not cover.
	/// </summary>
	IEnumerator SpawnCivilians3()
	{
		yield return new WaitForSeconds (_startWait);		 	
		
		Vector3 civilPosition1 = new Vector3 (Oldman.x, Oldman.y, Oldman.z);
		Vector3 civilPosition2 = new Vector3 (ManStanding.x, ManStanding.y, ManStanding.z);
		Vector3 civilPosition5 = new Vector3 (civil_5.x, civil_5.y, civil_5.z);
		Vector3 civilPosition13 = new Vector3 (civil_13.x, civil_13.y, civil_13.z);
		Vector3 civilPosition14 = new Vector3 (civil_14.x, civil_14.y, civil_14.z);
		Vector3 civilPosition16 = new Vector3 (civil_16.x, civil_16.y, civil_16.z);
		Vector3 civilPosition7 = new Vector3 (civil_7.x, civil_7.y, civil_7.z);


		// With the exclusive upper bound, the only possible value is 0.
		int _randomNumber = Random.Range(0, 1);

		switch(_randomNumber) 
		{
			case 0: Instantiate (_civil6, civilPosition16, civilSpawnRotation);
					Instantiate (_civil7, civilPosition1, civilSpawnRotation);
					Instantiate (_civil5, civilPosition2, civilSpawnRotation6);

					Instantiate (_civil1, civilPosition5, civilSpawnRotation7);
					Instantiate (_civil2, civilPosition7, civilSpawnRotation8);
			break;
		}
	}

}
