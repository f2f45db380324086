using UnityEngine;

/// <summary>
/// The truck wheels' shared turning speed, restored by GUIController for every new mission.
/// </summary>
public class Wheel_Rotation : MonoBehaviour {
	public static float _wheelSpeed;
}
