/*
 * The shop screen's version of the menu refresh: the coin label and level grid are looked up once
 * in Start, then Update shows the currency_weapon balance and tints sprites up to MISSION.
 */
using UnityEngine;
using Soomla.Store;


public class ShopController : MonoBehaviour 
{
	UILabel _totalCoins;
	public UISprite[] _levleSprites;
	public Color _newColor;
	void Start () 
	{

		_totalCoins = GameObject.Find("TotalCoins").GetComponent<UILabel>();
		_levleSprites = GameObject.Find ("LevelGrid").GetComponentsInChildren<UISprite>();
	}
	void Update () 
	{
		if(_totalCoins!=null)
		{
			_totalCoins.text = StoreInventory.GetItemBalance("currency_weapon").ToString();
		}
		
		for(int i=0;i<=PlayerPrefs.GetInt("MISSION");i++)
		{
			_levleSprites[i].color = _newColor;
		}
	}
}
