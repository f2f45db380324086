/*
 * Runs the options screen: sound and music toggles that mute audio sources and save the choice to
 * PlayerPrefs, sign-in buttons for GameManager and Facebook, and the same coin label and level
 * tinting as the menu. Update re-finds the label and level grid and syncs both sign-in buttons to
 * the current login state every frame. The sound-effect sources are taken by index from newArray
 * in Start.
 */
using UnityEngine;
using Soomla.Profile;

public class OptionsController : MonoBehaviour 
{
	public GameObject soundOnBtn;
	public GameObject soundOffBtn;

	public GameObject musicOnBtn;
	public GameObject musicOffBtn;

	UILabel _totalCoins;
	public UISprite[] _levleSprites;
	public Color _newColor;
	public GameObject signInBtn;
	public GameObject signOutBtn;
	public GameObject _fbSignOut;
	/// <summary>
	/// Static, so other scripts can read the current sound choice; Start sets it back to true on
	/// each load.
	/// </summary>
	public static bool _optionsSoundON = true;
	public GameObject[] newArray;
	public AudioSource[] arr;
	public AudioSource _backgroundAudioSource;
	void Start () 
	{
		_optionsSoundON = true;
		// arr is indexed, not created here, so both arr and newArray must already hold at least
		// nine entries.
		for(int i=0;i<9;i++)
		{
			arr[i] = newArray[i].GetComponent<AudioSource>();
		}


		_backgroundAudioSource = GameObject.Find("GeneralScripts").GetComponent<AudioSource>();

		if(PlayerPrefs.GetInt("SOUND")==1)
		{
			soundOnBtn.SetActive(false);
			soundOffBtn.SetActive(true);
		}
		else
		{
			soundOnBtn.SetActive(false);
			soundOffBtn.SetActive(true);
		}




		if(PlayerPrefs.GetInt("MUSIC")==1)
		{
			musicOnBtn.SetActive(false);
			musicOffBtn.SetActive(true);
		}
		else
		{
			musicOnBtn.SetActive(false);
			musicOffBtn.SetActive(true);
		}
	}
	void Update () 
	{
		GameObject _coinsObject = GameObject.Find("TotalCoins");
		_totalCoins = _coinsObject != null ? _coinsObject.GetComponent<UILabel>() : null;
		_levleSprites = GameObject.Find ("LevelGrid").GetComponentsInChildren<UISprite>();
		
		if(_totalCoins!=null)
		{
			_totalCoins.text = Soomla.Store.StoreInventory.GetItemBalance("currency_weapon").ToString();
		}
		
		for(int i=0;i<=PlayerPrefs.GetInt("MISSION");i++)
		{
			_levleSprites[i].color = _newColor;
		}

		if(GameManager.Instance.Authenticated)
		{
			signOutBtn.SetActive(true);
			signInBtn.SetActive(false);
		}
		else
		{
			signOutBtn.SetActive(false);
			signInBtn.SetActive(true);
		}

		if(SoomlaProfile.IsLoggedIn(Provider.FACEBOOK))
		{
			_fbSignOut.SetActive(true);
		}
		else
		{
			_fbSignOut.SetActive(false);
		}					
	}


	/// <summary>
	/// SOUND is saved as 1 for on and 0 for off; turning sound on reveals the off button so the
	/// player can switch back.
	/// </summary>
	public void soundOn()
	{
		_optionsSoundON = true;
		soundOffBtn.SetActive(true);
		soundOnBtn.SetActive(false);
		PlayerPrefs.SetInt("SOUND",1);

		for(int i=0;i<9;i++)
		{
			arr[i].mute = false;
		}
	}
	public void soundOff()
	{
		_optionsSoundON = false;
		soundOffBtn.SetActive(false);
		soundOnBtn.SetActive(true);

		PlayerPrefs.SetInt("SOUND",0);

		for(int i=0;i<9;i++)
		{
			arr[i].mute = true;
		}
	}
	/// <summary>
	/// Only the background source on GeneralScripts is muted or unmuted, and the MUSIC key mirrors
	/// it as 1 or 0.
	/// </summary>
	public void musicOn()
	{
		musicOffBtn.SetActive(true);
		musicOnBtn.SetActive(false);

		_backgroundAudioSource.mute = false;

		PlayerPrefs.SetInt("MUSIC",1);
	}
	public void musicOff()
	{
		musicOffBtn.SetActive(false);
		musicOnBtn.SetActive(true);

		_backgroundAudioSource.mute = true;
	
		PlayerPrefs.SetInt("MUSIC",0);
	}

	public void signIn()
	{
		GameManager.Instance.Authenticate();
	}
	public void signOut()
	{
		GameManager.Instance.SignOut();
	}
	public void fbSignOut()
	{
		SoomlaProfile.Logout (Provider.FACEBOOK);
	}

}
