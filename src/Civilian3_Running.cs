using UnityEngine;

/// <summary>
/// Moves this object forward at 10 units per second and removes it after a delay.
/// </summary>
public class Civilian3_Running : MonoBehaviour {
	
	int _runningSpeed;

	// Use this for initialization
	void Start () {
		_runningSpeed = 10;
	}
	
	// Update is called once per frame
	void Update () {
		transform.position += transform.forward * _runningSpeed * Time.deltaTime;
		// Called every frame, which schedules the destroy again each frame; the first call already
		// removes the object 80 seconds later.
		Destroy(this.gameObject,80);
	}
}
