using UnityEngine;

/// <summary>
/// Shared state of the second kind of standing enemy, cleared by GUIController for every new mission.
/// </summary>
public class Enemy2_Stand : MonoBehaviour {
	public static int _fireAnimtion;
	public static int _missionNineEnd;
	public static int _missionFiveEnd;
	public static int state;
}
