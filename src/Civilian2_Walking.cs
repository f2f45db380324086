using UnityEngine;

/// <summary>
/// Moves this object forward at a fixed speed every frame.
/// </summary>
public class Civilian2_Walking : MonoBehaviour {
	
	int _walkingSpeed;

	// Use this for initialization
	void Start () {
		_walkingSpeed = 3;
	}
	
	// Update is called once per frame
	void Update () {
		// Scaled by deltaTime, so the speed is 3 units per second whatever the frame rate.
		transform.position += transform.forward * _walkingSpeed * Time.deltaTime;
	}
}
