/*
 * Each frame refreshes the menu's coin label from the store balance and recolors the level sprites
 * the player has reached.
 */
using UnityEngine;
public class MenuController : MonoBehaviour 
{
	UILabel _totalCoins;
	public UISprite[] _levleSprites;
	public Color _newColor;
	void Start () 
	{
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

		// The bound is inclusive, so with MISSION at 2 the sprites at indices 0, 1 and 2 get the
		// new color.
		for(int i=0;i<=PlayerPrefs.GetInt("MISSION");i++)
		{
			_levleSprites[i].color = _newColor;
		}
	}
}
