using UnityEngine;

/// <summary>
/// Shared state of the second kind of walking enemy, cleared by GUIController for every new mission.
/// </summary>
public class Enemy2_Walk : MonoBehaviour {
	public static int state;
}
