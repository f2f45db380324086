/*
 * Spins the object about its local up axis at 50 degrees per second.
 */
using UnityEngine;

public class ObjectRotation : MonoBehaviour 
{
	void Start () 
	{
	}
	void Update () 
	{
		transform.Rotate(Vector3.up, 50f * Time.deltaTime);	
	}
}
