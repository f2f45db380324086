using UnityEngine;

/// <summary>
/// The police siren of mission 5: an enemy that reaches it sounds the alarm, once, and mission 5
/// fails on that.
/// </summary>
public class Siren_Alarm : MonoBehaviour {
	public static int _alarmActivated;
	public static int _oneTimePlay;
	public float AlarmDistance = 5f;

	void Update () {
		if (_oneTimePlay == 0) {
			foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("Enemy")) {
				if (Vector3.Distance(enemy.transform.position, transform.position) < AlarmDistance) {
					_alarmActivated = 1;
					_oneTimePlay = 1;
					audio.Play();
					break;
				}
			}
		}
	}
}
