using UnityEngine;

public class RagdollForce : MonoBehaviour {
	
	public Vector3 startingVelocity = Vector3.zero;
	
	
	// Use this for initialization
	void Start () {
	
		//find all rigidbodies within the ragdoll body and set the velocity to the starting velocity
		Rigidbody[] bodies = gameObject.GetComponentsInChildren<Rigidbody>();
		// Only Rigidbodies that exist at Start get the velocity. Each one gets the same vector, so
		// the ragdoll moves off as one piece.
		foreach (Rigidbody childBody in bodies) {
			childBody.velocity = startingVelocity;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
