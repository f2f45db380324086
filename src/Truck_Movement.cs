using UnityEngine;

/// <summary>
/// The army truck's shared speed, restored by GUIController for every new mission.
/// </summary>
public class Truck_Movement : MonoBehaviour {
	public static float TruckSpeed;
}
