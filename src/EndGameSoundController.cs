using UnityEngine;

/// <summary>
/// The end-of-mission sound's one-shot flag, re-armed with 1 by GUIController for every new mission.
/// </summary>
public class EndGameSoundController : MonoBehaviour {
	public static int onetimeplay;
}
