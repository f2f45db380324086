/*
 * Sets up the scene for the current mission when StartMissionNow is called. For each mission
 * number from SceneManager, it starts the gameplay clip at volume 0.2 and deactivates tagged scene
 * parts that the mission does not use. It then spawns the Player prefab at one of three spawn
 * points with a fixed yaw and resets ScoreManager._missRatio. For mission 0 and numbers outside 1
 * to 10, only the pause flag is reset.
 */
using UnityEngine;

public class Load_Level : MonoBehaviour {
	public GameObject Player;
	public Vector3 _playerSpawnPosition;
	public Vector3 _playerSpawnPosition2;
	public Vector3 _playerSpawnPosition3;
	public Vector3 _truckSpawnPosition;
	
	
	public GameObject Grey_building;
	public GameObject Orange_tower;
	public GameObject Base2;
	public GameObject Base3;
	public GameObject Base4;
	public GameObject Base;
	public GameObject Truck;
	
	
	private AudioSource audiosource;
	public AudioClip _gameplaySound;
	void Start()
	{
		// StartMissionNow plays through this source, so Start must have run before it is called.
		audiosource = GetComponent<AudioSource>();
		
	}
	public void StartMissionNow () {

		// Cleared for every mission, including 0.
		GUIController.restartFromPause = 0;
		if(SceneManager.getMission ()!=0){
		    //prazne baze (misija1, 2)
			if(SceneManager.getMission() ==1 || SceneManager.getMission()==2){
				
				audiosource.audio.clip = _gameplaySound;
				audiosource.volume = 0.2f;
				audiosource.Play();
				
				// These objects must still be active when this runs, since FindWithTag only finds
				// active objects.
				GameObject.FindWithTag("Grey_building").SetActive(false);
				GameObject.FindWithTag("Orange_tower").SetActive(false);
				GameObject.FindWithTag("Base2").SetActive(false);
				GameObject.FindWithTag("Base3").SetActive(false);
				GameObject.FindWithTag("Base4").SetActive(false);
				
				
				// A yaw of 80 degrees about the vertical axis; the other branches use 70, 60 or
				// 55.
				Object.Instantiate(Player, _playerSpawnPosition, Quaternion.Euler(0, 80, 0));
				ScoreManager._missRatio = 0;
			}
			
			
			//spawn pri Aircraft carrier (misija 3, 6, 9)
			
			if(SceneManager.getMission()==3 || SceneManager.getMission()==6 || SceneManager.getMission()==9){
				
				audiosource.audio.clip = _gameplaySound;
				audiosource.volume = 0.2f;
				audiosource.Play();
				
				GameObject.FindWithTag("Base").SetActive(false);
				GameObject.FindWithTag("Base2").SetActive(false);
				
				Object.Instantiate(Player, _playerSpawnPosition2, Quaternion.Euler(0, 70, 0));
				ScoreManager._missRatio = 0;
			}
			
			//spawn pri policiji (misija 4, 5)
			
			if(SceneManager.getMission() ==4 || SceneManager.getMission()==5){
				
				GameObject.FindWithTag("Base").SetActive(false);
				GameObject.FindWithTag("Base4").SetActive(false);
				
				audiosource.audio.clip = _gameplaySound;
				audiosource.volume = 0.2f;
				audiosource.Play();
				
				Object.Instantiate(Player, _playerSpawnPosition3, Quaternion.Euler(0, 60, 0));
				ScoreManager._missRatio = 0;
			}
			
			//spawn upravlja profesionalec
			if(SceneManager.getMission()==7){
				
				// Same hidden parts and spawn point as missions 4 and 5.
				audiosource.audio.clip = _gameplaySound;
				audiosource.volume = 0.2f;
				audiosource.Play();
				
				GameObject.FindWithTag("Base").SetActive(false);
				GameObject.FindWithTag("Base4").SetActive(false);
				
				Object.Instantiate(Player, _playerSpawnPosition3, Quaternion.Euler(0, 60, 0));
				ScoreManager._missRatio = 0;
			}
			
			
			// Mission 10 repeats the setup of missions 1 and 2.
			if(SceneManager.getMission() ==10){
				
				audiosource.audio.clip = _gameplaySound;
				audiosource.volume = 0.2f;
				audiosource.Play();
				
				GameObject.FindWithTag("Grey_building").SetActive(false);
				GameObject.FindWithTag("Orange_tower").SetActive(false);
				GameObject.FindWithTag("Base2").SetActive(false);
				GameObject.FindWithTag("Base3").SetActive(false);
				GameObject.FindWithTag("Base4").SetActive(false);
				
				
				Object.Instantiate(Player, _playerSpawnPosition, Quaternion.Euler(0, 80, 0));
				ScoreManager._missRatio = 0;
			}
			
			
			if(SceneManager.getMission() == 8){
				
				audiosource.audio.clip = _gameplaySound;
				audiosource.volume = 0.2f;
				audiosource.Play();
				
				GameObject.FindWithTag("Base").SetActive(false);
				GameObject.FindWithTag("Base4").SetActive(false);
				
				Object.Instantiate(Player, _playerSpawnPosition3, Quaternion.Euler(0, 55, 0));
				
				// Only mission 8 also spawns the Truck prefab, facing -90 degrees.
				Object.Instantiate(Truck, _truckSpawnPosition, Quaternion.Euler(0, -90, 0));
				ScoreManager._missRatio = 0;
			}
			
		}
	}
	void Update () {
		
		

	}
		 
}
