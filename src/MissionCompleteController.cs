/*
 * Fills the mission-end screens with the last mission's stats and title, and offers a Facebook
 * story post and a leaderboard post of the coin balance. Start binds the label fields by scene
 * object name once, and Update then rewrites them every frame from ScoreManager, Hit_Head and
 * SceneManager. Only the instance on the object named UI_MissionComplete shows or hides the share
 * and leaderboard buttons, following the current Facebook login and GameManager authentication
 * state. postStory and postLeaderboard are public so UI buttons can call them.
 */
using UnityEngine;
using Soomla.Profile;
using Soomla.Store;

public class MissionCompleteController : MonoBehaviour 
{
	UILabel 	_reward;
	UILabel 	_missionFailedReward;
	public 		UILabel _missionAccuracy;
	public 		UILabel _missionFailedAccuracy;
	public 		UILabel _missionHeadshot;
	public 		UILabel _missionFailedHeadshot;
	public 		UILabel _missionFailedName;
	public 		UILabel _missionName;

	public GameObject _fbShare;
	public GameObject _leaderBtn;

	void Start () 
	{
		// Every named object must exist and be active when Start runs, because GameObject.Find
		// returns null otherwise and the GetComponent call on it throws.
		_missionAccuracy = GameObject.Find("Accuracy Label").GetComponent<UILabel>();
		_missionFailedAccuracy = GameObject.Find("Mission Failed Accuracy Label").GetComponent<UILabel>();
		_reward = GameObject.Find("Reward Label").GetComponent<UILabel>();
		_missionHeadshot = GameObject.Find("HeadShot Label").GetComponent<UILabel>();
		_missionFailedHeadshot = GameObject.Find("Mission Failed HeadShot Label").GetComponent<UILabel>();
		_missionFailedReward = GameObject.Find("Mission Failed Reward Label").GetComponent<UILabel>();
		_missionFailedName = GameObject.Find("Mission Failed Name").GetComponent<UILabel>();
		_missionName = GameObject.Find("Mission Name").GetComponent<UILabel>();
	}
	void Update () 
	{
		// Other instances of this script skip the button toggles and only update the labels below.
		if (this.gameObject.name == "UI_MissionComplete")
		{
			// Checked every frame, so logging in or out elsewhere shows or hides the share button
			// while this screen stays open.
			if(SoomlaProfile.IsLoggedIn(Provider.FACEBOOK))
			{
				_fbShare.SetActive(true);
			}
			else
			{
				_fbShare.SetActive(false);
			}
			
			if(GameManager.Instance.Authenticated)
			{
				_leaderBtn.SetActive(true);
			}
			else
			{
				_leaderBtn.SetActive(false);
			}
		}


		// Adding the value to an empty string turns the numeric stat into label text.
		_missionAccuracy.text = "" + ScoreManager._accuracy;
		_missionFailedAccuracy.text = "" + ScoreManager._accuracy;
		_missionHeadshot.text = "" + Hit_Head._headShot;
		_missionFailedHeadshot.text = "" + Hit_Head._headShot;

	
		// Mission numbers 1 to 10 each put the same title on both screens and a failed reward of
		// 0; any other number leaves the previous text in place.
		if(SceneManager.getMission()==1)
		{
			_missionFailedReward.text = "0";
			_missionFailedName.text = "FIRST SHOT";
			_missionName.text = "FIRST SHOT";
		}
		if(SceneManager.getMission()==2)
		{
			_missionFailedReward.text = "0";
			_missionFailedName.text = "START CLEANING";
			_missionName.text = "START CLEANING";
		}
		if(SceneManager.getMission()==3)
		{
			_missionFailedReward.text = "0";
			_missionFailedName.text = "CLEAN THE AREA";
			_missionName.text = "CLEAN THE AREA";
		}
		if(SceneManager.getMission()==4)
		{
			_missionFailedReward.text = "0";
			_missionFailedName.text = "KILL 10 MEN";
			_missionName.text = "KILL 10 MEN";
		}
		if(SceneManager.getMission()==5)
		{
			_missionFailedReward.text = "0";
			_missionFailedName.text = "SILENT KILL";
			_missionName.text = "SILENT KILL";
		}
		if(SceneManager.getMission()==6)
		{
			_missionFailedReward.text = "0";
			_missionFailedName.text = "SAVE THE WORLD";
			_missionName.text = "SAVE THE WORLD";
		}
		if(SceneManager.getMission()==7)
		{
			_missionFailedReward.text = "0";
			_missionFailedName.text = "HOLD THE BOSS";
			_missionName.text = "HOLD THE BOSS";
		}
		if(SceneManager.getMission()==8)
		{
			_missionFailedReward.text = "0";
			_missionFailedName.text = "GIVE COVER";
			_missionName.text = "GIVE COVER";
		}
		if(SceneManager.getMission()==9)
		{
			_missionFailedReward.text = "0";
			_missionFailedName.text = "KILL BIG FISHES";
			_missionName.text = "KILL BIG FISHES";
		}
		if(SceneManager.getMission()==10)
		{
			_missionFailedReward.text = "0";
			_missionFailedName.text = "SNIPER BATTLE";
			_missionName.text = "SNIPER BATTLE";
		}

	}
	/// <summary>
	/// Posts a Facebook story through Soomla and passes WeaponAssets.twofiftyCoinsReward as the
	/// reward tied to that story.
	/// </summary>
	public void postStory()
	{
		SoomlaProfile.UpdateStory(Provider.FACEBOOK,
		                          "Act Against Terrorists", 
		                          "Ranger Sniper Shooter 3D",
		                          "Fighting with an honor, for an honor",
		                          "Play your role as an ultimate ranger sniper shooter.Aim and shoot to perform lethal strikes in furious combat, Kill them all for an honor.The best 3d sniper game for Android with real graphics and action. Hunt down the terrorists in dangerous raids and silent assassins. ", 
		                          "https://play.google.com/store/apps/details?id=com.galsara.ranger.commando.combat.sniper.shooting.free", 
		                          "https://lh3.googleusercontent.com/QYxrpLNdCUVKC3OG-opjTUeiCQx0CoQFGvFtP4jhteABK5_IaB2YlQoImG_Z6f4aN76o=w300", 
		                          "",
		                          WeaponAssets.twofiftyCoinsReward);
	}
	public void postLeaderboard()
	{
		// The score is the balance of the first currency in StoreInfo; the same leaderboard id is
		// then opened only if the report succeeded, and a failure just prints to the console.
		Social.ReportScore (StoreInventory.GetItemBalance(StoreInfo.Currencies[0].ItemId), 
		                    "LEADERBOARD_ID_PLACEHOLDER",
		                    (bool success) => {
			if (success) 
			{
				GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI ("LEADERBOARD_ID_PLACEHOLDER");
			} 
			else 
			{
				print ("Something... wrong on report score");
			}});
	}


}
