using UnityEngine;

/// <summary>
/// Shared state of the standing enemies: GUIController clears it for every new mission, and
/// Spawn_Position sends the running enemies once _instantiateEnemy is 1.
/// </summary>
public class Enemy_Stand : MonoBehaviour {
	public static int _fireAnimtion;
	public static int _instantiateEnemy;
	public static int _missionFiveEnd;
	public static int _missionNineEnd;
	public static int state;
}
