using UnityEngine;
using GooglePlayGames;

/// <summary>
/// The game's access to the games services: sign-in, achievements and their screen, through the
/// Play Games platform, which it activates once.
/// </summary>
public class GameManager {
	private static GameManager sInstance = new GameManager();

	public static GameManager Instance {
		get { return sInstance; }
	}

	private GameManager () {
		PlayGamesPlatform.Activate();
	}

	public bool Authenticated {
		get { return PlayGamesPlatform.Instance.IsAuthenticated(); }
	}

	public void Authenticate () {
		if (Authenticated) {
			return;
		}
		PlayGamesPlatform.Instance.Authenticate((bool success) => {
			if (!success) {
				Debug.Log("Sign-in to the games services failed");
			}
		});
	}

	public void SignOut () {
		PlayGamesPlatform.Instance.SignOut();
	}

	public void UnlockAchievement (string achId) {
		PlayGamesPlatform.Instance.ReportProgress(achId, 100.0, (bool success) => { });
	}

	public void ShowAchievementsUI () {
		PlayGamesPlatform.Instance.ShowAchievementsUI();
	}
}
