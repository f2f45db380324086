using UnityEngine;

public class SceneManager : MonoBehaviour {

	public static int _level;
	public static int _levelsCompleted;


	void Start () {
	}
	
	void Update () {
	}

	//Function is called whenever called to setMission
	public static void setMission(int _level){
		// Static, so the mission number lives on across scene loads and stays 0 until it is set.
		SceneManager._level = _level;
	}
	

	//function is called whenver called to getMission
	public static int getMission() {
		return _level;
	}
}
