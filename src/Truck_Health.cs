using UnityEngine;

/// <summary>
/// The army truck's shared flag: 1 when the truck of mission 8 is destroyed, which fails the mission.
/// </summary>
public class Truck_Health : MonoBehaviour {
	public static int _truckDestroyCheck;
}
