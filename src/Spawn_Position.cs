using UnityEngine;
using System.Collections;

public class Spawn_Position : MonoBehaviour
{
	/// <summary>
	/// This is static, so it is shared by every Spawn_Position and outlives scene reloads.
	/// StartSpawning sets it per mission, and Update forces it to 0 while
	/// GUIController.restartFromPause is 1. The wave loops read it on every pass, so zeroing it ends
	/// a running loop after its current spawn.
	/// </summary>
	public static int _hazardCount;
	/// <summary>
	/// The three waits below are in seconds, as they go straight into WaitForSeconds. Every
	/// coroutine first waits _startWait. The looping waves then wait _spawnWait after each spawn
	/// and _waveWait once after the loop.
	/// </summary>
	public int _civilianCount;
	public int _enemyBoss;
	public float _spawnWait;
	public float _startWait;
	public float _waveWait;
	/// <summary>
	/// Static gate for the one-time reinforcement in Update: 0 means it may still fire, 1 means it
	/// already has. Start puts it back to 0.
	/// </summary>
	public static int check;

	/// <summary>
	/// All twelve rotations turn only about the vertical axis, with Euler angles in degrees, so
	/// civilSpawnRotation4 (270) and civilSpawnRotation8 (-90) give the same heading.
	/// civilSpawnRotation is the identity, which faces the prefab's own forward direction.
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

	/// <summary>
	/// Spawned together with each pair of walkers in SpawnWaves2, at the spawnWalkingPosition that
	/// matches the chosen case.
	/// </summary>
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
	
	/// <summary>
	/// World positions passed to Instantiate. Each spawnLevelN group is read by SpawnWavesN, except
	/// that SpawnWaves8 also reuses spawnLevel3_2.
	/// </summary>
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

	/// <summary>
	/// Indexed by case in SpawnWaves2: case k places the marker at spawnWalkingPosition(k+1).
	/// </summary>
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

	/// <summary>
	/// spawnValues5_1 to 5_6 are used by SpawnWaves5. spawnValues5_7 to 5_9 are used only by the
	/// reinforcement in Update.
	/// </summary>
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

	/// <summary>
	/// Used once, by SpawnWaves7, as the spawn point for BossCar.
	/// </summary>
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

	/// <summary>
	/// Civilian spawn points shared by the three SpawnCivilians layouts. Each is paired with a
	/// fixed rotation wherever it appears, for example civil_3 always with civilSpawnRotation3.
	/// </summary>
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

	/// <summary>
	/// check is static, so it keeps its value from the last scene. Clearing it here lets the
	/// reinforcement fire again after a reload. This runs once per instance before its first
	/// Update.
	/// </summary>
	void Start ()
	{
		check = 0;
	}

	/// <summary>
	/// Reads the mission number and starts that mission's coroutines. Mission 0, or any number
	/// outside 1 to 10, starts nothing. Each call starts new coroutines and does not stop those
	/// already running, so a second call adds a second set. _hazardCount only changes the looping
	/// waves (SpawnWaves1, 2, 4, 6); the other waves spawn a fixed set whatever it holds.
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
			// _startWait, so their spawns land together.
			if(SceneManager.getMission () == 7)
			{
				_hazardCount = 1;
				StartCoroutine (SpawnWaves7 ());
				StartCoroutine (SpawnWaves8 ());
			}
			// Mission 8 starts no civilian coroutine.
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

	/// <summary>
	/// Runs every frame. It polls two static flags owned by other classes rather than reacting to
	/// events.
	/// </summary>
	void Update()
	{
		// While the flag stays 1, the count is forced to 0 on every frame, so looping waves stop.
		// One-shot waves and civilian layouts never read the count, so any still inside their
		// _startWait wait will spawn anyway.
		if(GUIController.restartFromPause == 1)
		{
			_hazardCount = 0;
		}

		// Fires once when Enemy_Stand raises its flag. Since check is static, only the first
		// Spawn_Position to see the flag spawns the three runners; every other instance sees check
		// == 1.
		if(Enemy_Stand._instantiateEnemy == 1 && check == 0)
		{
			Quaternion spawnRotation = Quaternion.identity;
			
			Instantiate (_runningEnemy1, spawnValues5_7, spawnRotation);
			Instantiate (_runningEnemy1, spawnValues5_8, spawnRotation);
			Instantiate (_runningEnemy1, spawnValues5_9, spawnRotation);
			check = 1; // Stops it executing again
		}
	}

	/// <summary>
	/// One enemy per pass, from six position and prefab pairs. Positions are drawn with
	/// replacement, so two passes can hit the same point. Example: _startWait 2, _spawnWait 1 and
	/// _hazardCount 1 spawn one enemy at 2 s, and the coroutine then ends after 1 s plus _waveWait.
	/// </summary>
	IEnumerator SpawnWaves1()
	{
		yield return new WaitForSeconds (_startWait);
		for (int i = 0; i < _hazardCount; i++)
		{
			Quaternion spawnRotation = Quaternion.identity;

			// The int overload excludes the upper bound, so this gives 0 to 5 and each case has an
			// equal one-in-six chance.
			int _randomNumber = Random.Range(0, 6);
			switch(_randomNumber) 
			{
				case 0:		Instantiate (_walkingEnemy1, spawnLevel1_1, spawnRotation);
							break;

				case 1: 	Instantiate (_standEnemy1, spawnLevel1_2, spawnRotation);
							break;
			
				case 2: 	Instantiate (_walkingEnemy2, spawnLevel1_3, spawnRotation);
							break;

				case 3: 	Instantiate (_standEnemy2, spawnLevel1_4, spawnRotation);
							break;

				case 4: 	Instantiate (_walkingEnemy2, spawnLevel1_5, spawnRotation);
							break;
				
				case 5: 	Instantiate (_walkingEnemy1, spawnLevel1_6, spawnRotation);
							break;
			}

			yield return new WaitForSeconds (_spawnWait);
		}
		yield return new WaitForSeconds (_waveWait);
	}

	/// <summary>
	/// Each pass spawns two walkers and one _walkingPoint marker. Case k uses spawnLevel2_(2k+1),
	/// spawnLevel2_(2k+2) and spawnWalkingPosition(k+1); for example, case 2 uses 2_5, 2_6 and
	/// spawnWalkingPosition3.
	/// </summary>
	IEnumerator SpawnWaves2()
	{
		yield return new WaitForSeconds (_startWait);
		for (int i = 0; i < _hazardCount; i++)
		{
				Quaternion spawnRotation = Quaternion.identity;

			// The int overload of Random.Range excludes the maximum, so this yields 0 to 3.
			int _randomNumber = Random.Range(0, 4);

			switch(_randomNumber) 
			{
				case 0: 	// The two walkers face opposite-ish headings, 80° and 180°. These
							// rotations are shared with bystanders, so editing civilSpawnRotation2
							// or civilSpawnRotation3 also turns civilians.
							Instantiate (_walkingEnemy1, spawnLevel2_1, civilSpawnRotation2);
							Instantiate (_walkingEnemy2, spawnLevel2_2, civilSpawnRotation3);
							Instantiate (_walkingPoint, spawnWalkingPosition1, spawnRotation);
							break;

				case 1: 	Instantiate (_walkingEnemy1, spawnLevel2_3, civilSpawnRotation2);
							Instantiate (_walkingEnemy2, spawnLevel2_4, civilSpawnRotation3);
							Instantiate (_walkingPoint, spawnWalkingPosition2, spawnRotation);
							break;
					
				case 2: 	Instantiate (_walkingEnemy1, spawnLevel2_5, civilSpawnRotation2);
							Instantiate (_walkingEnemy2, spawnLevel2_6, civilSpawnRotation3);
							Instantiate (_walkingPoint, spawnWalkingPosition3, spawnRotation);
							break;

				case 3: 	Instantiate (_walkingEnemy1, spawnLevel2_7, civilSpawnRotation2);
							Instantiate (_walkingEnemy2, spawnLevel2_8, civilSpawnRotation3);
							Instantiate (_walkingPoint, spawnWalkingPosition4, spawnRotation);
							break;
			}
			
			yield return new WaitForSeconds (_spawnWait);
		}
		yield return new WaitForSeconds (_waveWait);
	}


	/// <summary>
	/// One shot after _startWait: four standing enemies in a single frame. Two are turned, to
	/// 36.75° and 270°; the other two use the identity rotation.
	/// </summary>
	IEnumerator SpawnWaves3()
	{
		yield return new WaitForSeconds (_startWait);

		Quaternion spawnRotation = Quaternion.identity;

		Instantiate (_standEnemy1, spawnLevel3_1, civilSpawnRotation7);
		Instantiate (_standEnemy2, spawnLevel3_2, spawnRotation);
		Instantiate (_standEnemy1, spawnLevel3_3, civilSpawnRotation4);
		Instantiate (_standEnemy2, spawnLevel3_4, spawnRotation);
	}

	/// <summary>
	/// Mission 4 sets the count to 25, so up to 25 runners come one at a time. With _spawnWait 2,
	/// the last appears at _startWait + 48 s (24 gaps of 2 s). Each runner's position is drawn
	/// independently of the others.
	/// </summary>
	IEnumerator SpawnWaves4()
	{
		yield return new WaitForSeconds (_startWait);
		for (int i = 0; i < _hazardCount; i++)
		{
			Quaternion spawnRotation = Quaternion.identity;

			
			int _randomNumber = Random.Range(0, 4);

			switch(_randomNumber) 
			{
				case 0: 	Instantiate (_runningEnemy1, spawnLevel4_1, spawnRotation);
							break;

				case 1: 	Instantiate (_runningEnemy2, spawnLevel4_2, spawnRotation);
							break;

				case 2: 	Instantiate (_runningEnemy1, spawnLevel4_3, spawnRotation);
							break;

				case 3: 	Instantiate (_runningEnemy2, spawnLevel4_4, spawnRotation);
							break;
			}
			
			yield return new WaitForSeconds (_spawnWait);
		}
		yield return new WaitForSeconds (_waveWait);
	}



	/// <summary>
	/// Six enemies at once after _startWait. The Update reinforcement adds three more runners at
	/// the remaining spawnValues5 points.
	/// </summary>
	IEnumerator SpawnWaves5()
	{
			yield return new WaitForSeconds (_startWait);

			Quaternion spawnRotation = Quaternion.identity;
			
			Instantiate (_walkingEnemy2, spawnValues5_1, spawnRotation);
			Instantiate (_standEnemy2, spawnValues5_2, spawnRotation);
			Instantiate (_walkingEnemy2, spawnValues5_3, spawnRotation);
			Instantiate (_standEnemy1, spawnValues5_4, spawnRotation);
			Instantiate (_standEnemy1, spawnValues5_5, spawnRotation);
			Instantiate (_standEnemy1, spawnValues5_6, spawnRotation);
	}


	/// <summary>
	/// Same loop shape as SpawnWaves4, but with standing enemies. Mission 6 sets the count to 1, so
	/// one enemy at one of four random points.
	/// </summary>
	IEnumerator SpawnWaves6()
	{
		yield return new WaitForSeconds (_startWait);

		for (int i = 0; i < _hazardCount; i++)
		{
			Quaternion spawnRotation = Quaternion.identity;

			
			int _randomNumber = Random.Range(0, 4);

			switch(_randomNumber) 
			{
				case 0: 	Instantiate (_standEnemy1, spawnLevel6_1, spawnRotation);
							break;

				case 1: 	Instantiate (_standEnemy2, spawnLevel6_2, spawnRotation);
							break;

				case 2: 	Instantiate (_standEnemy1, spawnLevel6_3, spawnRotation);
							break;

				case 3: 	Instantiate (_standEnemy2, spawnLevel6_4, spawnRotation);
							break;
			}
			
			yield return new WaitForSeconds (_spawnWait);
		}
		yield return new WaitForSeconds (_waveWait);
	}

	/// <summary>
	/// Spawns BossCar and three standing enemies after _startWait. The identity rotation named
	/// bossCarSpawnRotation is reused for the enemies.
	/// </summary>
	IEnumerator SpawnWaves7()
	{
		yield return new WaitForSeconds (_startWait);
		
		Instantiate (_civil1, civil_3, civilSpawnRotation3);
		
		
		Quaternion bossCarSpawnRotation = Quaternion.identity;
		Instantiate (BossCar, _bossCarSpawnPosition, bossCarSpawnRotation);
		
		
		Instantiate (_civil1, civil_3, civilSpawnRotation3);
		
		Instantiate (_standEnemy1, spawnLevel7_1, bossCarSpawnRotation);
		Instantiate (_standEnemy2, spawnLevel7_2, bossCarSpawnRotation);
		Instantiate (_standEnemy2, spawnLevel7_3, bossCarSpawnRotation);
	}

	/// <summary>
	/// Five standing enemies. The fifth reuses the spawnLevel3_2 point from SpawnWaves3, and no
	/// spawnLevel8_3 field exists.
	/// </summary>
	IEnumerator SpawnWaves8()
	{
		yield return new WaitForSeconds (_startWait);

		Quaternion spawnRotation = Quaternion.identity;

		Instantiate (_standEnemy1, spawnLevel8_1, spawnRotation);
		Instantiate (_standEnemy1, spawnLevel8_2, spawnRotation);
		Instantiate (_standEnemy2, spawnLevel8_4, spawnRotation);
		Instantiate (_standEnemy2, spawnLevel8_5, spawnRotation);
		Instantiate (_standEnemy2, spawnLevel3_2, spawnRotation);
	}
	

	/// <summary>
	/// Three standing enemies plus two _boss2 instances at spawnLevel9_4 and 9_5. One enemy faces
	/// 36.75° and one faces 80°.
	/// </summary>
	IEnumerator SpawnWaves9()
	{
		yield return new WaitForSeconds (_startWait);
		
		Quaternion spawnRotation = Quaternion.identity;
		
		Instantiate (_standEnemy1, spawnLevel9_1, spawnRotation);
		Instantiate (_standEnemy2, spawnLevel9_2, civilSpawnRotation7);
		Instantiate (_standEnemy2, spawnLevel9_3, civilSpawnRotation2);

		Instantiate (_boss2, spawnLevel9_4, spawnRotation);
		Instantiate (_boss2, spawnLevel9_5, spawnRotation);

	}


	/// <summary>
	/// A 0-to-3 roll picks the case. Each of the four cases places _standEnemy1 at spawnLevel10_1,
	/// 10_4 and 10_5, and _standEnemy2 at 10_2 and 10_3.
	/// </summary>
	IEnumerator SpawnWaves10()
	{
		yield return new WaitForSeconds (_startWait);
		
		Quaternion spawnRotation = Quaternion.identity;


		int _randomNumber = Random.Range(0, 4);
		
		switch(_randomNumber) 
		{
			case 0 : 	Instantiate (_standEnemy1, spawnLevel10_1, spawnRotation);
						Instantiate (_standEnemy2, spawnLevel10_2, spawnRotation);
						Instantiate (_standEnemy2, spawnLevel10_3, spawnRotation);

						Instantiate (_standEnemy1, spawnLevel10_4, spawnRotation);
						Instantiate (_standEnemy1, spawnLevel10_5, spawnRotation);
						break;

			case 1 : 	Instantiate (_standEnemy1, spawnLevel10_1, spawnRotation);
						Instantiate (_standEnemy2, spawnLevel10_2, spawnRotation);
						Instantiate (_standEnemy2, spawnLevel10_3, spawnRotation);
						Instantiate (_standEnemy1, spawnLevel10_4, spawnRotation);
						Instantiate (_standEnemy1, spawnLevel10_5, spawnRotation);
						break;
			
			case 2 : 	Instantiate (_standEnemy1, spawnLevel10_1, spawnRotation);
						Instantiate (_standEnemy2, spawnLevel10_2, spawnRotation);
						Instantiate (_standEnemy2, spawnLevel10_3, spawnRotation);
						
						Instantiate (_standEnemy1, spawnLevel10_4, spawnRotation);
						Instantiate (_standEnemy1, spawnLevel10_5, spawnRotation);
						break;

			case 3 :	Instantiate (_standEnemy1, spawnLevel10_1, spawnRotation);
						Instantiate (_standEnemy2, spawnLevel10_2, spawnRotation);
						Instantiate (_standEnemy2, spawnLevel10_3, spawnRotation);
						Instantiate (_standEnemy1, spawnLevel10_4, spawnRotation);
						Instantiate (_standEnemy1, spawnLevel10_5, spawnRotation);
						break;
		}
	}


	/// <summary>
	/// This picks one of six fixed bystander layouts, from 0 to 5, and spawns five or six civilians
	/// in one frame. civil_4, civil_13, civil_14 and Office are never read here.
	/// </summary>
	IEnumerator SpawnCivilians()
	{
		yield return new WaitForSeconds (_startWait);		 	
		
		int _randomNumber = Random.Range(0, 6);

		// Layouts overlap on shared points such as civil_3, civil_5 and civil_6. Each layout lists
		// a point at most once, so no two civilians of one layout share a spot. In case 5,
		// civil_12 takes civilSpawnRotation12 (-58°), while case 3 uses the identity there.
		switch(_randomNumber) 
		{
			case 0 : 	Instantiate (_civil7, Oldman, civilSpawnRotation);
						Instantiate (_civil5, ManStanding, civilSpawnRotation6);
						Instantiate (_civil2, civil_6, civilSpawnRotation9);
						Instantiate (_civil2, civil_7, civilSpawnRotation8);
						Instantiate (_civil1, civil_5, civilSpawnRotation7);
						Instantiate (_civil5, civil_15, civilSpawnRotation12);
						break;

			case 1 : 	Instantiate (_civil1, civil_3, civilSpawnRotation3);
						Instantiate (_civil4, Boy, civilSpawnRotation11);
						Instantiate (_civil1, civil_5, civilSpawnRotation7);
						Instantiate (_civil5, civil_15, civilSpawnRotation12);
						Instantiate (_civil2, civil_9, civilSpawnRotation3);
						Instantiate (_civil2, civil_6, civilSpawnRotation9);
						break;
			
			case 2 : 	Instantiate (_civil2, civil_7, civilSpawnRotation8);
						Instantiate (_civil3, civil_11, civilSpawnRotation10);
						Instantiate (_civil2, civil_8, civilSpawnRotation);

						Instantiate (_civil1, ManStanding, civilSpawnRotation6);
						Instantiate (_civil1, civil_5, civilSpawnRotation7);
						Instantiate (_civil5, civil_15, civilSpawnRotation12);
						break;

			case 3 : 	Instantiate (_civil1, civil_3, civilSpawnRotation3);
						Instantiate (_civil4, Boy, civilSpawnRotation11);
						Instantiate (_civil3, civil_12, civilSpawnRotation);
						Instantiate (_civil2, civil_6, civilSpawnRotation9);

						Instantiate (_civil2, civil_7, civilSpawnRotation8);
			break;

			case 4 :	Instantiate (_civil2, civil_9, civilSpawnRotation3);
						Instantiate (_civil2, civil_6, civilSpawnRotation9);
						Instantiate (_civil7, Oldman, civilSpawnRotation5);
						Instantiate (_civil1, civil_3, civilSpawnRotation3);
						Instantiate (_civil6, civil_16, civilSpawnRotation);
			break;

			case 5 : 	Instantiate (_civil1, civil_3, civilSpawnRotation3);
						Instantiate (_civil2, civil_8, civilSpawnRotation);

						Instantiate (_civil2, civil_6, civilSpawnRotation9);

						Instantiate (_civil3, civil_11, civilSpawnRotation10);
						Instantiate (_civil5, civil_12, civilSpawnRotation12);
			break;
		}
	}

	/// <summary>
	/// Used only by mission 3. It has three layouts, from 0 to 2, of five or six civilians. Every
	/// layout includes _civil6 at civil_16 and _civil2 at one of the civil_6 to civil_9 points.
	/// </summary>
	IEnumerator SpawnCivilians2()
	{
		yield return new WaitForSeconds (_startWait);		 	
		
		int _randomNumber = Random.Range(0, 3);
		switch(_randomNumber) 
		{			
			case 0 : 	Instantiate (_civil7, Oldman, civilSpawnRotation);
						Instantiate (_civil5, ManStanding, civilSpawnRotation6);
						Instantiate (_civil4, Boy, civilSpawnRotation11);
						Instantiate (_civil2, civil_9, civilSpawnRotation3);
						Instantiate (_civil6, civil_16, civilSpawnRotation);
			break;

			case 1 : 	Instantiate (_civil7, Oldman, civilSpawnRotation);
						Instantiate (_civil5, ManStanding, civilSpawnRotation6);
						Instantiate (_civil3, civil_12, civilSpawnRotation);
						Instantiate (_civil2, civil_6, civilSpawnRotation9);
						Instantiate (_civil2, civil_7, civilSpawnRotation8);
						Instantiate (_civil6, civil_16, civilSpawnRotation);
			break;

			case 2 : 	Instantiate (_civil1, civil_5, civilSpawnRotation7);
						Instantiate (_civil2, civil_8, civilSpawnRotation);
						
						Instantiate (_civil4, Boy, civilSpawnRotation11);

						Instantiate (_civil2, civil_6, civilSpawnRotation9);
						Instantiate (_civil3, civil_11, civilSpawnRotation10);
						Instantiate (_civil6, civil_16, civilSpawnRotation);
			break;
		}
	}

	/// <summary>
	/// Used by missions 4 and 9. Random.Range(0, 1) can only return 0, so the same five civilians
	/// appear every time.
	/// </summary>
	IEnumerator SpawnCivilians3()
	{
		yield return new WaitForSeconds (_startWait);		 	
		
		int _randomNumber = Random.Range(0, 1);

		switch(_randomNumber) 
		{
			case 0: Instantiate (_civil6, civil_16, civilSpawnRotation);
					Instantiate (_civil7, Oldman, civilSpawnRotation);
					Instantiate (_civil5, ManStanding, civilSpawnRotation6);

					Instantiate (_civil1, civil_5, civilSpawnRotation7);
					Instantiate (_civil2, civil_7, civilSpawnRotation8);
			break;
		}
	}

}
