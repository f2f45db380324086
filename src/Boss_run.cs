using UnityEngine;

/// <summary>
/// The bosses' shared flag: 1 when a boss of mission 9 got away, which fails the mission.
/// </summary>
public class Boss_run : MonoBehaviour {
	public static int _missionNineEnd;
}
