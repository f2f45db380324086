/*
 * Runs a weapon upgrade screen built from NGUI widgets and the Soomla store. Five stat bars show a
 * gun's stats saved in PlayerPrefs, four part buttons preview an upgrade and its price, and a buy
 * button spends currency and saves the bars. Start finds the scene objects by name and, on the
 * first run, gives and equips gun1; Update refreshes the coin total, the part-button lock and the
 * mission sprites every frame. An info method must run before buyItem, because it records the part
 * in _activatedItem and picks the VirtualGood whose price and ItemId buyItem then uses. The shared
 * ...ActiveCheck flags let each bar take at most one preview step until something clears them, and
 * _equipCheck keeps the part buttons locked while the shown gun is not the equipped one.
 */
using UnityEngine;
using Soomla.Store;

public class WeaponController : MonoBehaviour {
	/// <summary>
	/// Holds the part whose info button was pressed last: "SCOPE", "MUZZLE", "AMMO" or "BODY".
	/// Until one is pressed it stays empty, and buyItem then matches no part, buys nothing and only
	/// resets the screen.
	/// </summary>
	private string _activatedItem= string.Empty;
	public GameObject _weaponScene;
	/// <summary>
	/// Fetched from "GeneralScripts" on each failed purchase, just before it is used.
	/// </summary>
	private GUIController _gc;
	/// <summary>
	/// Set by switchGun to the gun on show. buyNewGun reads it and acts only when it is "GUN2".
	/// </summary>
	public string _selectedgun = "GUN1";
    private UILabel _selectedGunName;
	
	
	// Use this for initialization
	void Start () {
		// Scene objects are looked up by name, so a renamed object makes Find return null and the
		// GetComponent call on it throw.
		_coinsAmount = GameObject.Find("CoinLabel").GetComponent<UILabel>();
		_totalCoins = GameObject.Find("TotalCoins").GetComponent<UILabel>();
		// The buy button is found on the coin label's parent, so the price text sits on the
		// button. It starts disabled and showing "0" until an info method picks a part.
		_buyBtn = _coinsAmount.parent.GetComponent<UIButton>();
		_coinsAmount.text = "0";
		_buyBtn.isEnabled = false;
		
		_accuracySlider = GameObject.Find("AccuracyBar").GetComponent<UISlider>();
		_zoomSlider = GameObject.Find("ZoomBar").GetComponent<UISlider>();
		_stabilitySlider = GameObject.Find("StabilityBar").GetComponent<UISlider>();
		_damageSlider = GameObject.Find("DamageBar").GetComponent<UISlider>();
		_clipSlider = GameObject.Find("ClipBar").GetComponent<UISlider>();
		
		// Each bar's TweenScale sits on the slider's own object. buyItem replays the tweens of the
		// bars a purchase raised.
		_accuracyTweener = _accuracySlider.GetComponent<TweenScale>();
		_zoomTweener = _zoomSlider.GetComponent<TweenScale>();
		_clipTweener = _clipSlider.GetComponent<TweenScale>();
		_damageTweener = _damageSlider.GetComponent<TweenScale>();
		_stabilityTweener = _stabilitySlider.GetComponent<TweenScale>();
		
		// The gun model's material is kept so that switchGun can swap its main texture between
		// _brown and _black.
		_gun = GameObject.Find("Box001");
		_gunMaterial = _gun.renderer.material;
  
		// Used only for the first-run setWeaponPrefs call below.
		_weaponFeatures = new WeaponFeatures();
		
		_ammoBtn = GameObject.Find("AmmoBtn").GetComponent<UIButton>();
		_scopeBtn = GameObject.Find("ScopeBtn").GetComponent<UIButton>();
		_bodyBtn = GameObject.Find("BodyBtn").GetComponent<UIButton>();
		_muzzleBtn = GameObject.Find("MuzzleBtn").GetComponent<UIButton>();
        _selectedGunName = GameObject.Find("SelectedWeaponName").GetComponent<UILabel>();
		
		// GetInt returns 0 for a missing key, so this block runs on the first start. It gives gun1
		// if none is owned, calls setWeaponPrefs, equips gun1 and sets RUN to 1, after which later
		// starts skip the block.
		if (PlayerPrefs.GetInt("RUN") == 0)
		{
			if(StoreInventory.GetItemBalance("gun1") <= 0)
			{
             StoreInventory.GiveItem("gun1", 1);               
			}
			_weaponFeatures.setWeaponPrefs();
			StoreInventory.EquipVirtualGood("gun1");
			PlayerPrefs.SetInt("RUN", 1);
		}
		// The screen opens on gun1. Its equip button shows, and the part buttons lock through
		// _equipCheck, only when gun1 is not the equipped gun.
		if (StoreInventory.IsVirtualGoodEquipped("gun1"))
		{
			_equipGun1Btn.SetActive(false);
			_equipGun2Btn.SetActive(false);
			_equipCheck = false;
		}
		else
		{
			_equipCheck = true;
			_equipGun1Btn.SetActive(true);
			_equipGun2Btn.SetActive(false);
		}
		
		// The bars always start from the gun1 keys, matching the gun1 view the screen opens on.
		_accuracySlider.value = PlayerPrefs.GetFloat("ACCURACY1");
		_zoomSlider.value = PlayerPrefs.GetFloat("ZOOM1");
		_damageSlider.value = PlayerPrefs.GetFloat("DAMAGE1");
		_clipSlider.value = PlayerPrefs.GetFloat("CLIP1");
		_stabilitySlider.value = PlayerPrefs.GetFloat("STABILITY1");
	}
	/// <summary>
	/// Public, but Start overwrites each one with the bar it finds by name.
	/// </summary>
	public UISlider _accuracySlider;
	public UISlider _zoomSlider;
	public UISlider _stabilitySlider;
	public UISlider _clipSlider;
	public UISlider _damageSlider;
	
	public UISprite _accuracySprite;
	public UISprite _zoomSprite;
	public UISprite _stabilitySprite;
	public UISprite _clipSprite;
	public UISprite _damageSprite;
	
	private UILabel _coinsAmount;
	private UILabel _totalCoins;
	
	private UIButton _buyBtn;
	
	/// <summary>
	/// _upgradeColor marks a bar whose preview passes its threshold; _oldColor is the plain color
	/// every reset puts back.
	/// </summary>
	public Color _upgradeColor;
	public Color _oldColor;
	
	/// <summary>
	/// Hold the store goods whose price the info methods last showed, one per part. buyItem checks
	/// affordability on their ItemId before an upgrade. Each keeps its previous value (null before
	/// the first lookup) when no catalog good has the searched name.
	/// </summary>
	private VirtualGood _scopeVirtualGood;
	private VirtualGood _ammoVirtualGood;
	private VirtualGood _muzzleVirtualGood;
	private VirtualGood _bodyVirtualGood;
	
	void Update()
	{
		// Read every frame, so the label follows balance changes without any event hookup.
		_totalCoins.text = StoreInventory.GetItemBalance("currency_weapon")+"";
		// The four part buttons are enabled only while _equipCheck is false, that is, while the
		// gun on show is the equipped one. This matters because the info methods and buyItem
		// always act on the equipped gun.
		if (_equipCheck)
		{
			_ammoBtn.isEnabled = false;
			_bodyBtn.isEnabled = false;
			_muzzleBtn.isEnabled = false;
			_scopeBtn.isEnabled = false;
		}
		else
		{
			_ammoBtn.isEnabled = true;
			_bodyBtn.isEnabled = true;
			_muzzleBtn.isEnabled = true;
			_scopeBtn.isEnabled = true;
		}
		// The level sprites are fetched again every frame, which replaces any array set in the
		// Inspector. Sprites 0 through MISSION inclusive get _newColor, so MISSION 2 colors three
		// sprites; the grid must therefore hold at least MISSION + 1 sprites. Sprites past that
		// keep their color.
		_levleSprites = GameObject.Find("LevelGrid").GetComponentsInChildren<UISprite>();
		for (int i=0; i<=PlayerPrefs.GetInt("MISSION"); i++)
		{
			_levleSprites[i].color = _newColor;
		}
	}
	
	/// <summary>
	/// Preview guards, one per bar. Each is true once an info method has added its step to that
	/// bar, so a later press does not stack a second step on it. Info methods clear the guards of
	/// the bars they restore, and buyItem and switchGun clear all five.
	/// </summary>
	bool _AccuracyBarActiveCheck;
	bool _ZoomBarActiveCheck;
	bool _StabilityBarActiveCheck;
	bool _ClipBarActiveCheck;
	bool _DamageBarActiveCheck;
	WeaponFeatures _weaponFeatures;
	
	/// <summary>
	/// Scale tweens on the five bars, restarted by buyItem after a successful buy or upgrade.
	/// </summary>
	TweenScale _accuracyTweener;
	TweenScale _zoomTweener;
	TweenScale _stabilityTweener;
	TweenScale _damageTweener;
	TweenScale _clipTweener;
	
	
	
	/// <summary>
	/// Previews a scope purchase for the equipped gun. It shows the price of the next scope good on
	/// the buy button and raises accuracy and zoom by one step each.
	/// </summary>
	public void scopeInformation()
	{
		_activatedItem = "SCOPE";
		// Enabled first; the maxed-out branch below turns it back off.
		_buyBtn.isEnabled = true;
		
		if (StoreInventory.IsVirtualGoodEquipped("gun1"))
		{
			// The bars this part does not affect are reset to their saved values and default
			// color, and so is a bar another part previews by a different step. This undoes a
			// preview left by another part's info button.
			_StabilityBarActiveCheck = false;
			_DamageBarActiveCheck = false;
			_ClipBarActiveCheck = false;
			_AccuracyBarActiveCheck = false;
			
			_accuracySlider.value = PlayerPrefs.GetFloat("ACCURACY1");
			_damageSlider.value = PlayerPrefs.GetFloat("DAMAGE1");
			_clipSlider.value = PlayerPrefs.GetFloat("CLIP1");
			_stabilitySlider.value = PlayerPrefs.GetFloat("STABILITY1");
			_damageSprite.color = _oldColor;
			_clipSprite.color = _oldColor;
			_stabilitySprite.color = _oldColor;
			// Picks the good to price from ownership and upgrade level. With no scope1 owned it is
			// "Scope1"; level 0 gives "Scope1Upgrade1", 1 gives Upgrade2, 2 gives Upgrade3, and
			// level 3 is the cap. Each search compares display names across the whole catalog, and
			// the last match wins.
			if(StoreInventory.GetItemBalance("scope1")<=0)
			{
				foreach (VirtualGood item in StoreInfo.Goods){
		        if (item.Name.Equals("Scope1")){
					_scopeVirtualGood = item;
		        }
		    	}
			}
			else if (StoreInventory.GetGoodUpgradeLevel("scope1")==0)
			{	
				foreach (VirtualGood item in StoreInfo.Goods){
		        if (item.Name.Equals("Scope1Upgrade1")){
					_scopeVirtualGood = item;
		        }
		    	}
			}
			else if (StoreInventory.GetGoodUpgradeLevel("scope1")==1)
			{	
				foreach (VirtualGood item in StoreInfo.Goods){
		        if (item.Name.Equals("Scope1Upgrade2")){
					_scopeVirtualGood = item;
		        }
		    	}
			}
			else if (StoreInventory.GetGoodUpgradeLevel("scope1")==2)
			{	
				foreach (VirtualGood item in StoreInfo.Goods){
		        if (item.Name.Equals("Scope1Upgrade3")){
					_scopeVirtualGood = item;
		        }
		    	}
			}
			else if(StoreInventory.GetGoodUpgradeLevel("scope1")==3)
			{
				// At the cap nothing is left to buy, so the button is disabled and the price text
				// replaced.
				print("Maxed Out");
				_buyBtn.isEnabled = false;
				_coinsAmount.text = "Maxed Out!!";
			}
			
			// Skips pricing and preview at the cap, where _scopeVirtualGood was not refreshed.
			if (StoreInventory.GetGoodUpgradeLevel("scope1")!=3)
			{
				// A virtual-currency good shows its amount. A market good shows the store's
				// price-and-currency string, or, when that is empty, its raw Price with two
				// decimals, so 1.5 shows as "1.50".
				if(_scopeVirtualGood.PurchaseType is PurchaseWithVirtualItem){
						_coinsAmount.text = "" + ((PurchaseWithVirtualItem)_scopeVirtualGood.PurchaseType).Amount;
		        }
		  		else{
		            string priceInMarket = ((PurchaseWithMarket)_scopeVirtualGood.PurchaseType).MarketItem.MarketPriceAndCurrency;
		           	if(string.IsNullOrEmpty(priceInMarket)) {
		                priceInMarket = ((PurchaseWithMarket)_scopeVirtualGood.PurchaseType).MarketItem.Price.ToString("0.00");
		            }
		            _coinsAmount.text = priceInMarket;
		        }
				
				// Worked example: a saved accuracy of 0.15 becomes 0.25, which is above 0.2, so
				// the bar takes _upgradeColor. A saved 0.05 becomes 0.15 and keeps its color. The
				// guard stops a second press from adding another 0.1.
				if(!_AccuracyBarActiveCheck)
				{
					_accuracySlider.value += 0.1f;
					if (_accuracySlider.value > 0.2f)
					{
						_accuracySprite.color = _upgradeColor;
						// Writes the sprite's alpha, read back after the assignment, into the
						// _upgradeColor field. The same pair of lines follows every upgrade-color
						// assignment in this class.
						_upgradeColor.a = _accuracySprite.color.a;
					}
					_AccuracyBarActiveCheck = true;
				}
				
				// Zoom is not restored above and its guard stays set. On gun1, a repeated scope
				// press therefore re-adds the accuracy step but leaves zoom at its first preview
				// until another part clears the zoom guard.
				if (!_ZoomBarActiveCheck)
				{
					_zoomSlider.value += 0.2f;
					 if (_zoomSlider.value > 0.2f)
					 {
						_zoomSprite.color = _upgradeColor;
						_upgradeColor.a = _zoomSprite.color.a;
					}
					_ZoomBarActiveCheck = true;
				}
			}
		}
		else if (StoreInventory.IsVirtualGoodEquipped("gun2"))
		{
			// For gun2, only stability, damage and clip are restored. Accuracy keeps any earlier
			// preview and guard, so after the body has raised it by the same 0.1 step, the scope
			// leaves that step in place.
			_StabilityBarActiveCheck = false;
			_DamageBarActiveCheck = false;
			_ClipBarActiveCheck = false;
			
			_damageSlider.value = PlayerPrefs.GetFloat("DAMAGE2");
			_clipSlider.value = PlayerPrefs.GetFloat("CLIP2");
			_stabilitySlider.value = PlayerPrefs.GetFloat("STABILITY2");
			_damageSprite.color = _oldColor;
			_clipSprite.color = _oldColor;
			_stabilitySprite.color = _oldColor;
			
			
			// Same level ladder as gun1, with the "Scope2" names.
			if(StoreInventory.GetItemBalance("scope2")<=0)
			{
				foreach (VirtualGood item in StoreInfo.Goods){
		        if (item.Name.Equals("Scope2")){
					_scopeVirtualGood = item;
		        }
		    	}
			}
			else if (StoreInventory.GetGoodUpgradeLevel("scope2")==0)
			{	
				foreach (VirtualGood item in StoreInfo.Goods){
		        if (item.Name.Equals("Scope2Upgrade1")){
					_scopeVirtualGood = item;
		        }
		    	}
			}
			else if (StoreInventory.GetGoodUpgradeLevel("scope2")==1)
			{	
				foreach (VirtualGood item in StoreInfo.Goods){
		        if (item.Name.Equals("Scope2Upgrade2")){
					_scopeVirtualGood = item;
		        }
		    	}
			}
			else if (StoreInventory.GetGoodUpgradeLevel("scope2")==2)
			{	
				foreach (VirtualGood item in StoreInfo.Goods){
		        if (item.Name.Equals("Scope2Upgrade3")){
					_scopeVirtualGood = item;
		        }
		    	}
			}
			else if(StoreInventory.GetGoodUpgradeLevel("scope2")==3)
			{
				print("Maxed Out");
				_buyBtn.isEnabled = false;
				_coinsAmount.text = "Maxed Out!!";
			}
			
			if (StoreInventory.GetGoodUpgradeLevel("scope2")!=3)
			{
				if(_scopeVirtualGood.PurchaseType is PurchaseWithVirtualItem){
						_coinsAmount.text = "" + ((PurchaseWithVirtualItem)_scopeVirtualGood.PurchaseType).Amount;
		        }
		  		else{
		            string priceInMarket = ((PurchaseWithMarket)_scopeVirtualGood.PurchaseType).MarketItem.MarketPriceAndCurrency;
		           	if(string.IsNullOrEmpty(priceInMarket)) {
		                priceInMarket = ((PurchaseWithMarket)_scopeVirtualGood.PurchaseType).MarketItem.Price.ToString("0.00");
		            }
		            _coinsAmount.text = priceInMarket;
		        }
				
				// Gun2 steps: accuracy +0.1, colored above 0.4, and zoom +0.1, colored above 0.6.
				// A saved zoom of 0.55 reaches 0.65 and is colored; 0.45 reaches 0.55 and is not.
				if(!_AccuracyBarActiveCheck)
				{
					_accuracySlider.value += 0.1f;
					if (_accuracySlider.value > 0.4f)
					{
						_accuracySprite.color = _upgradeColor;
						_upgradeColor.a = _accuracySprite.color.a;
					}
					_AccuracyBarActiveCheck = true;
				}
				
				if (!_ZoomBarActiveCheck)
				{
					_zoomSlider.value += 0.1f;
					 if (_zoomSlider.value > 0.6f)
					 {
						_zoomSprite.color = _upgradeColor;
						_upgradeColor.a = _zoomSprite.color.a;
					}
					_ZoomBarActiveCheck = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Previews a muzzle purchase. For gun1 it prices the next muzzle1 good and raises damage and
	/// clip; for gun2 it raises damage and stability. The bars this part does not step are first
	/// put back to their saved values.
	/// </summary>
	public void muzzleInformation()
	{
		_activatedItem = "MUZZLE";
		_buyBtn.isEnabled = true;
		if (StoreInventory.IsVirtualGoodEquipped("gun1"))
		{
			_StabilityBarActiveCheck = false;
			_AccuracyBarActiveCheck = false;
			_ZoomBarActiveCheck = false;
			
			_accuracySlider.value = PlayerPrefs.GetFloat("ACCURACY1");
			_zoomSlider.value = PlayerPrefs.GetFloat("ZOOM1");
			_stabilitySlider.value = PlayerPrefs.GetFloat("STABILITY1");
			_accuracySprite.color = _oldColor;
			_zoomSprite.color = _oldColor;
			_stabilitySprite.color = _oldColor;
			
			// Logs the current muzzle1 upgrade level to the console.
			print("hahahahahahaha"+StoreInventory.GetGoodUpgradeLevel("muzzle1"));
			// Ladder: "Muzzle1" when none is owned, then Upgrade1 to Upgrade3 for levels 0 to 2,
			// with level 3 as the cap.
			if(StoreInventory.GetItemBalance("muzzle1")<=0)
			{
				foreach (VirtualGood item in StoreInfo.Goods){
		        if (item.Name.Equals("Muzzle1")){
					_muzzleVirtualGood = item;
		        }
		    	}
			}
			else if (StoreInventory.GetGoodUpgradeLevel("muzzle1")==0)
			{	
				foreach (VirtualGood item in StoreInfo.Goods){
		        if (item.Name.Equals("Muzzle1Upgrade1")){
					_muzzleVirtualGood = item;
		        }
		    	}
			}
			else if (StoreInventory.GetGoodUpgradeLevel("muzzle1")==1)
			{	
				foreach (VirtualGood item in StoreInfo.Goods){
		        if (item.Name.Equals("Muzzle1Upgrade2")){
					_muzzleVirtualGood = item;
		        }
		    	}
			}
			else if (StoreInventory.GetGoodUpgradeLevel("muzzle1")==2)
			{	
				foreach (VirtualGood item in StoreInfo.Goods){
		        if (item.Name.Equals("Muzzle1Upgrade3")){
					_muzzleVirtualGood = item;
		        }
		    	}
			}
			else if(StoreInventory.GetGoodUpgradeLevel("muzzle1")==3)
			{
				print("Maxed Out");
				_buyBtn.isEnabled = false;
				_coinsAmount.text = "Maxed Out!!";
			}
			if (StoreInventory.GetGoodUpgradeLevel("muzzle1")!=3)
			{
				if(_muzzleVirtualGood.PurchaseType is PurchaseWithVirtualItem){
						_coinsAmount.text = "" + ((PurchaseWithVirtualItem)_muzzleVirtualGood.PurchaseType).Amount;
		        }
		  		else{
		            string priceInMarket = ((PurchaseWithMarket)_muzzleVirtualGood.PurchaseType).MarketItem.MarketPriceAndCurrency;
		           	if(string.IsNullOrEmpty(priceInMarket)) {
		                priceInMarket = ((PurchaseWithMarket)_muzzleVirtualGood.PurchaseType).MarketItem.Price.ToString("0.00");
		            }
		            _coinsAmount.text = priceInMarket;
		        }
				
				// On gun1, ammo previews damage and clip with these same steps and thresholds. The
				// guards therefore stay set across a switch between the two parts, and the bars
				// are not raised twice. Example: a saved damage of 0.05 becomes 0.15, above 0.1,
				// and is colored.
				if(!_DamageBarActiveCheck)
				{
					_damageSlider.value += 0.1f;
					if (_damageSlider.value > 0.1f)
					{
						_damageSprite.color = _upgradeColor;
						_upgradeColor.a = _damageSprite.color.a;
					}
					_DamageBarActiveCheck = true;
				}
				if (!_ClipBarActiveCheck)
				{
					_clipSlider.value += 0.1f;
					 if (_clipSlider.value > 0.3f)
					 {
						_clipSprite.color = _upgradeColor;
						_upgradeColor.a = _clipSprite.color.a;
					}
					_ClipBarActiveCheck = true;
				}
			}
		}
		else if (StoreInventory.IsVirtualGoodEquipped("gun2"))
		{
			// For gun2, clip, accuracy, zoom and stability, which the body previews by another
			// step, are the bars restored here.
			_ClipBarActiveCheck = false;
			_AccuracyBarActiveCheck = false;
			_ZoomBarActiveCheck = false;
			_StabilityBarActiveCheck = false;
			
			_stabilitySlider.value = PlayerPrefs.GetFloat("STABILITY2");
			_accuracySlider.value = PlayerPrefs.GetFloat("ACCURACY2");
			_zoomSlider.value = PlayerPrefs.GetFloat("ZOOM2");
			_clipSlider.value = PlayerPrefs.GetFloat("CLIP2");
			
			_accuracySprite.color = _oldColor;
			_zoomSprite.color = _oldColor;
			_clipSprite.color = _oldColor;
			
			// Logs the current muzzle2 upgrade level to the console.
			print("hahahahahahaha"+StoreInventory.GetGoodUpgradeLevel("muzzle2"));
			if(StoreInventory.GetItemBalance("muzzle2")<=0)
			{
				foreach (VirtualGood item in StoreInfo.Goods){
		        if (item.Name.Equals("Muzzle2")){
					_muzzleVirtualGood = item;
		        }
		    	}
			}
			else if (StoreInventory.GetGoodUpgradeLevel("muzzle2")==0)
			{	
				foreach (VirtualGood item in StoreInfo.Goods){
		        if (item.Name.Equals("Muzzle2Upgrade1")){
					_muzzleVirtualGood = item;
		        }
		    	}
			}
			else if (StoreInventory.GetGoodUpgradeLevel("muzzle2")==1)
			{	
				foreach (VirtualGood item in StoreInfo.Goods){
		        if (item.Name.Equals("Muzzle2Upgrade2")){
					_muzzleVirtualGood = item;
		        }
		    	}
			}
			else if (StoreInventory.GetGoodUpgradeLevel("muzzle2")==2)
			{	
				foreach (VirtualGood item in StoreInfo.Goods){
		        if (item.Name.Equals("Muzzle2Upgrade3")){
					_muzzleVirtualGood = item;
		        }
		    	}
			}
			else if(StoreInventory.GetGoodUpgradeLevel("muzzle2")==3)
			{
				print("Maxed Out");
				_buyBtn.isEnabled = false;
				_coinsAmount.text = "Maxed Out!!";
			}
			
			if (StoreInventory.GetGoodUpgradeLevel("muzzle2")!=3)
			{
				if(_muzzleVirtualGood.PurchaseType is PurchaseWithVirtualItem){
						_coinsAmount.text = "" + ((PurchaseWithVirtualItem)_muzzleVirtualGood.PurchaseType).Amount;
		        }
		  		else{
		            string priceInMarket = ((PurchaseWithMarket)_muzzleVirtualGood.PurchaseType).MarketItem.MarketPriceAndCurrency;
		           	if(string.IsNullOrEmpty(priceInMarket)) {
		                priceInMarket = ((PurchaseWithMarket)_muzzleVirtualGood.PurchaseType).MarketItem.Price.ToString("0.00");
		            }
		            _coinsAmount.text = priceInMarket;
		        }
				
				// Gun2 muzzle steps: damage +0.1, colored above 0.2, and stability +0.1, colored
				// above 0.2. Damage keeps its guard in this branch, so an earlier gun2 ammo
				// preview, which uses the same damage step, is not added to again.
				if(!_DamageBarActiveCheck)
				{
					_damageSlider.value += 0.1f;
					if (_damageSlider.value > 0.2f)
					{
						_damageSprite.color = _upgradeColor;
						_upgradeColor.a = _damageSprite.color.a;
					}
					_DamageBarActiveCheck = true;
				}
				
				if (!_StabilityBarActiveCheck)
				{
					_stabilitySlider.value += 0.1f;
					 if (_stabilitySlider.value > 0.2f)
					 {
						_stabilitySprite.color = _upgradeColor;
						_upgradeColor.a = _stabilitySprite.color.a;
					}
					_StabilityBarActiveCheck = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Previews an ammo purchase. Ammo has two upgrades, so the cap is level 2 rather than 3. For
	/// both guns it raises damage and clip after restoring accuracy, zoom and stability.
	/// </summary>
	public void ammoInformation()
	{
		_activatedItem = "AMMO";
		_buyBtn.isEnabled = true;
		if (StoreInventory.IsVirtualGoodEquipped("gun1"))
		{
			_StabilityBarActiveCheck = false;
			_AccuracyBarActiveCheck = false;
			_ZoomBarActiveCheck = false;
			_accuracySlider.value = PlayerPrefs.GetFloat("ACCURACY1");
			_zoomSlider.value = PlayerPrefs.GetFloat("ZOOM1");
			_stabilitySlider.value = PlayerPrefs.GetFloat("STABILITY1");
			_accuracySprite.color = _oldColor;
			_zoomSprite.color = _oldColor;
			_stabilitySprite.color = _oldColor;
			
			
			// Ladder: "Ammo1" when none is owned, "Ammo1Upgrade1" at level 0, "Ammo1Upgrade2" at
			// level 1, and the cap at level 2.
			if(StoreInventory.GetItemBalance("ammo1")<=0)
			{
				foreach (VirtualGood item in StoreInfo.Goods){
		        if (item.Name.Equals("Ammo1")){
					_ammoVirtualGood = item;
		        }
		    	}
			}
			else if (StoreInventory.GetGoodUpgradeLevel("ammo1")==0)
			{	
				foreach (VirtualGood item in StoreInfo.Goods){
		        if (item.Name.Equals("Ammo1Upgrade1")){
					_ammoVirtualGood = item;
		        }
		    	}
			}
			else if (StoreInventory.GetGoodUpgradeLevel("ammo1")==1)
			{	
				foreach (VirtualGood item in StoreInfo.Goods){
		        if (item.Name.Equals("Ammo1Upgrade2")){
					_ammoVirtualGood = item;
		        }
		    	}
			}
			else if (StoreInventory.GetGoodUpgradeLevel("ammo1")==2)
			{
				print("Maxed Out");
				_buyBtn.isEnabled = false;
				_coinsAmount.text = "Maxed Out!!";
			}
			
			// The cap test uses 2 to match the ladder above.
			if (StoreInventory.GetGoodUpgradeLevel("ammo1")!=2)
			{
				if(_ammoVirtualGood.PurchaseType is PurchaseWithVirtualItem){
						_coinsAmount.text = "" + ((PurchaseWithVirtualItem)_ammoVirtualGood.PurchaseType).Amount;
		        }
		  		else{
		            string priceInMarket = ((PurchaseWithMarket)_ammoVirtualGood.PurchaseType).MarketItem.MarketPriceAndCurrency;
		           	if(string.IsNullOrEmpty(priceInMarket)) {
		                priceInMarket = ((PurchaseWithMarket)_ammoVirtualGood.PurchaseType).MarketItem.Price.ToString("0.00");
		            }
		            _coinsAmount.text = priceInMarket;
		        }
				
				if (!_DamageBarActiveCheck)
				{
					_damageSlider.value += 0.1f;
					if (_damageSlider.value > 0.1f)
					{
						_damageSprite.color = _upgradeColor;
						_upgradeColor.a = _damageSprite.color.a;
					}
					_DamageBarActiveCheck = true;
				}
				if (!_ClipBarActiveCheck)
				{
					_clipSlider.value += 0.1f;
					 if (_clipSlider.value > 0.3f)
					 {
						_clipSprite.color = _upgradeColor;
						_upgradeColor.a = _clipSprite.color.a;
					}
					_ClipBarActiveCheck = true;
				}
			}
		}
		else if (StoreInventory.IsVirtualGoodEquipped("gun2"))
		{
			_StabilityBarActiveCheck = false;
			_AccuracyBarActiveCheck = false;
			_ZoomBarActiveCheck = false;
			
			_accuracySlider.value = PlayerPrefs.GetFloat("ACCURACY2");
			_zoomSlider.value = PlayerPrefs.GetFloat("ZOOM2");
			_stabilitySlider.value = PlayerPrefs.GetFloat("STABILITY2");
			_accuracySprite.color = _oldColor;
			_zoomSprite.color = _oldColor;
			_stabilitySprite.color = _oldColor;
			// Same ladder for gun2, with the "Ammo2" names.
			if(StoreInventory.GetItemBalance("ammo2")<=0)
			{
				foreach (VirtualGood item in StoreInfo.Goods){
		        if (item.Name.Equals("Ammo2")){
					_ammoVirtualGood = item;
		        }
		    	}
			}
			else if (StoreInventory.GetGoodUpgradeLevel("ammo2")==0)
			{	
				foreach (VirtualGood item in StoreInfo.Goods){
		        if (item.Name.Equals("Ammo2Upgrade1")){
					_ammoVirtualGood = item;
		        }
		    	}
			}
			else if (StoreInventory.GetGoodUpgradeLevel("ammo2")==1)
			{	
				foreach (VirtualGood item in StoreInfo.Goods){
		        if (item.Name.Equals("Ammo2Upgrade2")){
					_ammoVirtualGood = item;
		        }
		    	}
			}
			else if (StoreInventory.GetGoodUpgradeLevel("ammo2")==2)
			{
				print("Maxed Out");
				_buyBtn.isEnabled = false;
				_coinsAmount.text = "Maxed Out!!";
			}
			
			if (StoreInventory.GetGoodUpgradeLevel("ammo2")!=2)
			{
				if(_ammoVirtualGood.PurchaseType is PurchaseWithVirtualItem){
						_coinsAmount.text = "" + ((PurchaseWithVirtualItem)_ammoVirtualGood.PurchaseType).Amount;
		        }
		  		else{
		            string priceInMarket = ((PurchaseWithMarket)_ammoVirtualGood.PurchaseType).MarketItem.MarketPriceAndCurrency;
		           	if(string.IsNullOrEmpty(priceInMarket)) {
		                priceInMarket = ((PurchaseWithMarket)_ammoVirtualGood.PurchaseType).MarketItem.Price.ToString("0.00");
		            }
		            _coinsAmount.text = priceInMarket;
		        }
				
				if (!_DamageBarActiveCheck)
				{
					_damageSlider.value += 0.1f;
					if (_damageSlider.value > 0.2f)
					{
						_damageSprite.color = _upgradeColor;
						_upgradeColor.a = _damageSprite.color.a;
					}
					_DamageBarActiveCheck = true;
				}
				// The gun2 clip step is 0.2 and colors above 0.2. A saved 0.1 becomes 0.3 and is
				// colored; a saved 0 becomes exactly 0.2 and is not, because the test is strictly
				// greater.
				if (!_ClipBarActiveCheck)
				{
					_clipSlider.value += 0.2f;
					 if (_clipSlider.value > 0.2f)
					 {
						_clipSprite.color = _upgradeColor;
						_upgradeColor.a = _clipSprite.color.a;
					}
					_ClipBarActiveCheck = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Previews a body purchase. Body has a single upgrade, so the cap is level 1. On gun1 it
	/// raises accuracy, damage and stability; on gun2 it raises accuracy and stability.
	/// </summary>
	public void bodyInformation()
	{
		_activatedItem = "BODY";
		_buyBtn.isEnabled = true;
		if (StoreInventory.IsVirtualGoodEquipped("gun1"))
		{
			// For gun1, accuracy is restored as well, because the scope previews it by another
			// step. Damage previews by the same step in every part.
			_ClipBarActiveCheck = false;
			_ZoomBarActiveCheck = false;
			_AccuracyBarActiveCheck = false;
			
			_accuracySlider.value = PlayerPrefs.GetFloat("ACCURACY1");
			_zoomSlider.value = PlayerPrefs.GetFloat("ZOOM1");
			_clipSlider.value = PlayerPrefs.GetFloat("CLIP1");
			
			_zoomSprite.color = _oldColor;
			_clipSprite.color = _oldColor;
			
			// Ladder: "Body1" when none is owned, "Body1Upgrade1" at level 0, and the cap at level
			// 1.
			if(StoreInventory.GetItemBalance("body1")<=0)
			{
				foreach (VirtualGood item in StoreInfo.Goods){
		        if (item.Name.Equals("Body1")){
					_bodyVirtualGood = item;
		        }
		    	}
			}
			else if (StoreInventory.GetGoodUpgradeLevel("body1")==0)
			{	
				foreach (VirtualGood item in StoreInfo.Goods){
		        if (item.Name.Equals("Body1Upgrade1")){
					_bodyVirtualGood = item;
		        }
		    	}
			}
			else if(StoreInventory.GetGoodUpgradeLevel("body1")==1)
			{
				print("Maxed Out");
				_buyBtn.isEnabled = false;
				_coinsAmount.text = "Maxed Out!!";
			}
			
			if (StoreInventory.GetGoodUpgradeLevel("body1")!=1)
			{
				if(_bodyVirtualGood.PurchaseType is PurchaseWithVirtualItem){
						_coinsAmount.text = "" + ((PurchaseWithVirtualItem)_bodyVirtualGood.PurchaseType).Amount;
		        }
		  		else{
		            string priceInMarket = ((PurchaseWithMarket)_bodyVirtualGood.PurchaseType).MarketItem.MarketPriceAndCurrency;
		           	if(string.IsNullOrEmpty(priceInMarket)) {
		                priceInMarket = ((PurchaseWithMarket)_bodyVirtualGood.PurchaseType).MarketItem.Price.ToString("0.00");
		            }
		            _coinsAmount.text = priceInMarket;
		        }
				
				// Gun1 body steps: accuracy +0.2 and stability +0.2, each colored above 0.2, and
				// damage +0.1, colored above 0.1. Stability is not restored in this branch, so its
				// guard stops it from being raised twice on repeated presses.
				if(!_AccuracyBarActiveCheck)
				{
					_accuracySlider.value += 0.2f;
					if (_accuracySlider.value > 0.2f)
					{
						_accuracySprite.color = _upgradeColor;
						_upgradeColor.a = _accuracySprite.color.a;
					}
					_AccuracyBarActiveCheck = true;
				}
				
				if (!_DamageBarActiveCheck)
				{
					_damageSlider.value += 0.1f;
					if (_damageSlider.value > 0.1f)
					{
						_damageSprite.color = _upgradeColor;
						_upgradeColor.a = _damageSprite.color.a;
					}
					_DamageBarActiveCheck = true;
				}
				if (!_StabilityBarActiveCheck)
				{
					_stabilitySlider.value += 0.2f;
					 if (_stabilitySlider.value > 0.2f)
					 {
						_stabilitySprite.color = _upgradeColor;
						_upgradeColor.a = _stabilitySprite.color.a;
					}
					_StabilityBarActiveCheck = true;
				}
			}
		}
		else if (StoreInventory.IsVirtualGoodEquipped("gun2"))
		{
			// For gun2, accuracy keeps its guard because the scope raises it by the same 0.1 step
			// and 0.4 threshold. Stability is restored so that the body's 0.2 step replaces the
			// muzzle's 0.1, and damage is restored because the body does not step it for gun2.
			_ClipBarActiveCheck = false;
			_ZoomBarActiveCheck = false;
			_DamageBarActiveCheck = false;
			_StabilityBarActiveCheck = false;
			
			_stabilitySlider.value = PlayerPrefs.GetFloat("STABILITY2");
			_zoomSlider.value = PlayerPrefs.GetFloat("ZOOM2");
			_clipSlider.value = PlayerPrefs.GetFloat("CLIP2");
			_damageSlider.value = PlayerPrefs.GetFloat("DAMAGE2");
			
			_zoomSprite.color = _oldColor;
			_clipSprite.color = _oldColor;
			_damageSprite.color = _oldColor;
			
			if(StoreInventory.GetItemBalance("body2")<=0)
			{
				foreach (VirtualGood item in StoreInfo.Goods){
		        if (item.Name.Equals("Body2")){
					_bodyVirtualGood = item;
		        }
		    	}
			}
			else if (StoreInventory.GetGoodUpgradeLevel("body2")==0)
			{	
				foreach (VirtualGood item in StoreInfo.Goods){
		        if (item.Name.Equals("Body2Upgrade1")){
					_bodyVirtualGood = item;
		        }
		    	}
			}
			else if(StoreInventory.GetGoodUpgradeLevel("body2")==1)
			{
				print("Maxed Out");
				_buyBtn.isEnabled = false;
				_coinsAmount.text = "Maxed Out!!";
			}
			
			if (StoreInventory.GetGoodUpgradeLevel("body2")!=1)
			{
				if(_bodyVirtualGood.PurchaseType is PurchaseWithVirtualItem){
						_coinsAmount.text = "" + ((PurchaseWithVirtualItem)_bodyVirtualGood.PurchaseType).Amount;
		        }
		  		else{
		            string priceInMarket = ((PurchaseWithMarket)_bodyVirtualGood.PurchaseType).MarketItem.MarketPriceAndCurrency;
		           	if(string.IsNullOrEmpty(priceInMarket)) {
		                priceInMarket = ((PurchaseWithMarket)_bodyVirtualGood.PurchaseType).MarketItem.Price.ToString("0.00");
		            }
		            _coinsAmount.text = priceInMarket;
		        }
				
				// Example: a saved accuracy of 0.35 becomes 0.45, above 0.4, and is colored. A
				// saved 0.25 becomes 0.35 and is not.
				if(!_AccuracyBarActiveCheck)
				{
					_accuracySlider.value += 0.1f;
					if (_accuracySlider.value > 0.4f)
					{
						_accuracySprite.color = _upgradeColor;
						_upgradeColor.a = _accuracySprite.color.a;
					}
					_AccuracyBarActiveCheck = true;
				}
				
				if (!_StabilityBarActiveCheck)
				{
					_stabilitySlider.value += 0.2f;
					 if (_stabilitySlider.value > 0.2f)
					 {
						_stabilitySprite.color = _upgradeColor;
						_upgradeColor.a = _stabilitySprite.color.a;
					}
					_StabilityBarActiveCheck = true;
				}
			}
		}
	}
	/// <summary>
	/// Set by buyItem when a buy or upgrade call is made in this press. It decides whether the bars
	/// are saved, and is cleared again afterwards.
	/// </summary>
	bool _purchaseCheck;
	
	/// <summary>
	/// Main textures that switchGun puts on the gun model: _brown for gun1 and _black for gun2.
	/// </summary>
	public Texture _brown;
	public Texture _black;
	
	Material _gunMaterial;
	
	
	
	
	GameObject _gun;
	/// <summary>
	/// _buyGunBtn shows only while gun2 is on show and not owned. Each equip button shows while its
	/// gun is on show and not equipped; _equipGun2Btn also needs gun2 to be owned.
	/// </summary>
	public GameObject _buyGunBtn;
	public GameObject _equipGun1Btn;
	public GameObject _equipGun2Btn;
	
	public GameObject _gun1B;
	public GameObject _gun2B;
	
	private UIButton _ammoBtn;
	private UIButton _scopeBtn;
	private UIButton _muzzleBtn;
	private UIButton _bodyBtn;
	/// <summary>
	/// True while the part buttons must stay locked because the gun on show is not owned or not
	/// equipped. Update applies it to the buttons every frame.
	/// </summary>
	private bool _equipCheck;
	
	/// <summary>
	/// Buys or upgrades the part last chosen by an info method, for the equipped gun, then resets
	/// the screen. A part not yet owned is bought with BuyItem on its base id. An owned part is
	/// raised a level with UpgradeGood after an affordability check on the next upgrade's ItemId.
	/// The bars still hold the info method's preview, so on success those raised values become the
	/// saved stats.
	/// </summary>
	public void buyItem()
	{
		
		// The four part blocks are separate ifs, but _activatedItem holds a single value, so at
		// most one of them runs.
		if (_activatedItem.Equals("SCOPE"))
		{
			if (StoreInventory.IsVirtualGoodEquipped("gun1"))
			{
				// Not owned yet, so the base good itself is checked and bought.
				if(StoreInventory.GetItemBalance("scope1")<=0)
				{
					if (StoreInventory.CanAfford("scope1"))
					{
						StoreInventory.BuyItem("scope1");
						// _purchaseCheck marks that a purchase happened, so the bar values further
						// down get written to PlayerPrefs.
						_purchaseCheck = true;
						// Resetting first makes each tween replay from its start. The restarted
						// tweens belong to the bars this part's preview raised.
						_accuracyTweener.ResetToBeginning();
						_zoomTweener.ResetToBeginning();
						_accuracyTweener.enabled = true;
						_zoomTweener.enabled = true;
					}
					else
					{			
						// Failure path: shows the message and the video line from GUIController,
						// hides "Scene" and this screen, and raises weaponScreenCheck for whatever
						// reopens the screen. The bars still hold the preview, but with
						// _purchaseCheck false it is not saved.
						_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
						_gc.showMsg("Don't Have Enough Coins To Do The Upgrade.");
						_gc._videoLine.SetActive(true);
						_tempScene = GameObject.Find("Scene");
						_tempScene.SetActive(false);
						weaponScreenCheck = true;
						gameObject.SetActive(false);
						_purchaseCheck = false;
					}
				}
				else
				{	
					// Checks the next upgrade, the one whose price the info button showed.
					if (StoreInventory.CanAfford(_scopeVirtualGood.ItemId))
					{
						StoreInventory.UpgradeGood("scope1");
						_purchaseCheck = true;
						_accuracyTweener.ResetToBeginning();
						_zoomTweener.ResetToBeginning();
						_accuracyTweener.enabled = true;
						_zoomTweener.enabled = true;
					}
					else
					{			
						_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
						_gc.showMsg("Don't Have Enough Coins To Do The Upgrade.");
						_gc._videoLine.SetActive(true);
						_tempScene = GameObject.Find("Scene");
						_tempScene.SetActive(false);
						weaponScreenCheck = true;
						gameObject.SetActive(false);
						_purchaseCheck = false;
					}
				}
				
				
			}
			else if (StoreInventory.IsVirtualGoodEquipped("gun2"))
			{
				if(StoreInventory.GetItemBalance("scope2")<=0)
				{
					if (StoreInventory.CanAfford("scope2"))
					{
						StoreInventory.BuyItem("scope2");
						_purchaseCheck = true;
						_accuracyTweener.ResetToBeginning();
						_zoomTweener.ResetToBeginning();
						_accuracyTweener.enabled = true;
						_zoomTweener.enabled = true;
					}
					else
					{			
						_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
						_gc.showMsg("Don't Have Enough Coins To Do The Upgrade.");
						_gc._videoLine.SetActive(true);
						_tempScene = GameObject.Find("Scene");
						_tempScene.SetActive(false);
						weaponScreenCheck = true;
						gameObject.SetActive(false);
						_purchaseCheck = false;
					}
				}
				else
				{	
					if (StoreInventory.CanAfford(_scopeVirtualGood.ItemId))
					{
						StoreInventory.UpgradeGood("scope2");
						_purchaseCheck = true;
						_accuracyTweener.ResetToBeginning();
						_zoomTweener.ResetToBeginning();
						_accuracyTweener.enabled = true;
						_zoomTweener.enabled = true;
					}
					else
					{			
						_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
						_gc.showMsg("Don't Have Enough Coins To Do The Upgrade.");
						_gc._videoLine.SetActive(true);
						_tempScene = GameObject.Find("Scene");
						_tempScene.SetActive(false);
						weaponScreenCheck = true;
						gameObject.SetActive(false);
						_purchaseCheck = false;
					}
				}
			}
		}
		// Ammo raises damage and clip for both guns, so those two tweens replay.
		if (_activatedItem.Equals("AMMO"))
		{
			if (StoreInventory.IsVirtualGoodEquipped("gun1"))
			{
				if(StoreInventory.GetItemBalance("ammo1")<=0)
				{
					
					if (StoreInventory.CanAfford("ammo1"))
					{
						StoreInventory.BuyItem("ammo1");
						_purchaseCheck = true;
						_clipTweener.ResetToBeginning();
						_damageTweener.ResetToBeginning();
						_damageTweener.enabled = true;
						_clipTweener.enabled = true;
					}
					else
					{			
						_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
						_gc.showMsg("Don't Have Enough Coins To Do The Upgrade.");
						_gc._videoLine.SetActive(true);
						_tempScene = GameObject.Find("Scene");
						_tempScene.SetActive(false);
						weaponScreenCheck = true;
						gameObject.SetActive(false);
						_purchaseCheck = false;
					}
				}
				else
				{	
					if (StoreInventory.CanAfford(_ammoVirtualGood.ItemId))
					{
						StoreInventory.UpgradeGood("ammo1");
						_purchaseCheck = true;
						_clipTweener.ResetToBeginning();
						_damageTweener.ResetToBeginning();
						_damageTweener.enabled = true;
						_clipTweener.enabled = true;
					}
					else
					{			
						_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
						_gc.showMsg("Don't Have Enough Coins To Do The Upgrade.");
						_gc._videoLine.SetActive(true);
						_tempScene = GameObject.Find("Scene");
						_tempScene.SetActive(false);
						weaponScreenCheck = true;
						gameObject.SetActive(false);
						_purchaseCheck = false;
					}
				}
			}
			else if (StoreInventory.IsVirtualGoodEquipped("gun2"))
			{
				if(StoreInventory.GetItemBalance("ammo2")<=0)
				{
					if (StoreInventory.CanAfford("ammo2"))
					{
						StoreInventory.BuyItem("ammo2");
						_purchaseCheck = true;
						_clipTweener.ResetToBeginning();
						_damageTweener.ResetToBeginning();
						_damageTweener.enabled = true;
						_clipTweener.enabled = true;
					}
					else
					{			
						_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
						_gc.showMsg("Don't Have Enough Coins To Do The Upgrade.");
						_gc._videoLine.SetActive(true);
						_tempScene = GameObject.Find("Scene");
						_tempScene.SetActive(false);
						weaponScreenCheck = true;
						gameObject.SetActive(false);
						_purchaseCheck = false;
					}
				}
				else
				{	
					if (StoreInventory.CanAfford(_ammoVirtualGood.ItemId))
					{
						StoreInventory.UpgradeGood("ammo2");
						_purchaseCheck = true;
						_clipTweener.ResetToBeginning();
						_damageTweener.ResetToBeginning();
						_damageTweener.enabled = true;
						_clipTweener.enabled = true;
					}
					else
					{			
						_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
						_gc.showMsg("Don't Have Enough Coins To Do The Upgrade.");
						_gc._videoLine.SetActive(true);
						_tempScene = GameObject.Find("Scene");
						_tempScene.SetActive(false);
						weaponScreenCheck = true;
						gameObject.SetActive(false);
						_purchaseCheck = false;
					}
				}
			}
		}
		// The muzzle tweens follow its preview: damage and clip for gun1, damage and stability for
		// gun2.
		if (_activatedItem.Equals("MUZZLE"))
		{
			if (StoreInventory.IsVirtualGoodEquipped("gun1"))
			{
				if(StoreInventory.GetItemBalance("muzzle1")<=0)
				{
					
					if (StoreInventory.CanAfford("muzzle1"))
					{
						StoreInventory.BuyItem("muzzle1");
						_purchaseCheck = true;
						_clipTweener.ResetToBeginning();
						_damageTweener.ResetToBeginning();
						_damageTweener.enabled = true;
						_clipTweener.enabled = true;
					}
					else
					{			
						_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
						_gc.showMsg("Don't Have Enough Coins To Do The Upgrade.");
						_gc._videoLine.SetActive(true);
						_tempScene = GameObject.Find("Scene");
						_tempScene.SetActive(false);
						weaponScreenCheck = true;
						gameObject.SetActive(false);
						_purchaseCheck = false;
					}
				}
				else
				{	
					if (StoreInventory.CanAfford(_muzzleVirtualGood.ItemId))
					{
						StoreInventory.UpgradeGood("muzzle1");
						_purchaseCheck = true;
						_clipTweener.ResetToBeginning();
						_damageTweener.ResetToBeginning();
						_damageTweener.enabled = true;
						_clipTweener.enabled = true;
					}
					else
					{			
						_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
						_gc.showMsg("Don't Have Enough Coins To Do The Upgrade.");
						_gc._videoLine.SetActive(true);
						_tempScene = GameObject.Find("Scene");
						_tempScene.SetActive(false);
						weaponScreenCheck = true;
						gameObject.SetActive(false);
						_purchaseCheck = false;
					}
				}
			}
			else if (StoreInventory.IsVirtualGoodEquipped("gun2"))
			{
				if(StoreInventory.GetItemBalance("muzzle2")<=0)
				{
					if (StoreInventory.CanAfford("muzzle2"))
					{
						// For gun2, the muzzle preview raised stability rather than clip, so the
						// stability tween replays here.
						StoreInventory.BuyItem("muzzle2");
						_purchaseCheck = true;
						_stabilityTweener.ResetToBeginning();
						_damageTweener.ResetToBeginning();
						_damageTweener.enabled = true;
						_stabilityTweener.enabled = true;
					}
					else
					{			
						_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
						_gc.showMsg("Don't Have Enough Coins To Do The Upgrade.");
						_gc._videoLine.SetActive(true);
						_tempScene = GameObject.Find("Scene");
						_tempScene.SetActive(false);
						weaponScreenCheck = true;
						gameObject.SetActive(false);
						_purchaseCheck = false;
					}
				}
				else
				{	
					if (StoreInventory.CanAfford(_muzzleVirtualGood.ItemId))
					{
						StoreInventory.UpgradeGood("muzzle2");
						_purchaseCheck = true;
						_stabilityTweener.ResetToBeginning();
						_damageTweener.ResetToBeginning();
						_damageTweener.enabled = true;
						_stabilityTweener.enabled = true;
					}
					else
					{			
						_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
						_gc.showMsg("Don't Have Enough Coins To Do The Upgrade.");
						_gc._videoLine.SetActive(true);
						_tempScene = GameObject.Find("Scene");
						_tempScene.SetActive(false);
						weaponScreenCheck = true;
						gameObject.SetActive(false);
						_purchaseCheck = false;
					}
				}
			}
		}
		// The body tweens follow its preview: accuracy, stability and damage for gun1, and only
		// accuracy and stability for gun2.
		if (_activatedItem.Equals("BODY"))
		{
			if (StoreInventory.IsVirtualGoodEquipped("gun1"))
			{
				if(StoreInventory.GetItemBalance("body1")<=0)
				{
					
					if (StoreInventory.CanAfford("body1"))
					{
						StoreInventory.BuyItem("body1");
						_purchaseCheck = true;
						_accuracyTweener.ResetToBeginning();
						_stabilityTweener.ResetToBeginning();
						_damageTweener.ResetToBeginning();
						_accuracyTweener.enabled = true;
						_stabilityTweener.enabled = true;
						_damageTweener.enabled = true;
					}
					else
					{			
						_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
						_gc.showMsg("Don't Have Enough Coins To Do The Upgrade.");
						_gc._videoLine.SetActive(true);
						_tempScene = GameObject.Find("Scene");
						_tempScene.SetActive(false);
						weaponScreenCheck = true;
						gameObject.SetActive(false);
						_purchaseCheck = false;
					}
				}
				else
				{	
					// Body has a single upgrade, so the id to check comes straight from
					// WeaponAssets rather than from the good the info method looked up.
					if (StoreInventory.CanAfford(WeaponAssets.BODY1_UPGRADE_1.ItemId))
					{
						StoreInventory.UpgradeGood("body1");
						_purchaseCheck = true;
						_accuracyTweener.ResetToBeginning();
						_stabilityTweener.ResetToBeginning();
						_damageTweener.ResetToBeginning();
						_accuracyTweener.enabled = true;
						_stabilityTweener.enabled = true;
						_damageTweener.enabled = true;
					}
					else
					{
						_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
						_gc.showMsg("Don't Have Enough Coins To Do The Upgrade.");
						_gc._videoLine.SetActive(true);
						_tempScene = GameObject.Find("Scene");
						_tempScene.SetActive(false);
						weaponScreenCheck = true;
						gameObject.SetActive(false);
						_purchaseCheck = false;
					}
				}
			}
			else if (StoreInventory.IsVirtualGoodEquipped("gun2"))
			{
				if(StoreInventory.GetItemBalance("body2")<=0)
				{
					if (StoreInventory.CanAfford("body2"))
					{
						StoreInventory.BuyItem("body2");
						_purchaseCheck = true;
						_accuracyTweener.ResetToBeginning();
						_stabilityTweener.ResetToBeginning();
						_accuracyTweener.enabled = true;
						_stabilityTweener.enabled = true;
					}
					else
					{			
						_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
						_gc.showMsg("Don't Have Enough Coins To Do The Upgrade.");
						_gc._videoLine.SetActive(true);
						_tempScene = GameObject.Find("Scene");
						_tempScene.SetActive(false);
						weaponScreenCheck = true;
						gameObject.SetActive(false);
						_purchaseCheck = false;
					}
				}
				else
				{	
					if (StoreInventory.CanAfford(WeaponAssets.BODY2_UPGRADE_1.ItemId))
					{
						StoreInventory.UpgradeGood("body2");
						_purchaseCheck = true;
						_accuracyTweener.ResetToBeginning();
						_stabilityTweener.ResetToBeginning();
						_accuracyTweener.enabled = true;
						_stabilityTweener.enabled = true;
					}
					else
					{
						_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
						_gc.showMsg("Don't Have Enough Coins To Do The Upgrade.");
						_gc._videoLine.SetActive(true);
						_tempScene = GameObject.Find("Scene");
						_tempScene.SetActive(false);
						weaponScreenCheck = true;
						gameObject.SetActive(false);
						_purchaseCheck = false;
					}
				}
			}
		}
		
		
		// All preview guards are cleared, so the next info press bumps the bars again from their
		// current values: the saved stats, which the bars hold again below whether or not the
		// purchase went through.
		_AccuracyBarActiveCheck = false;
		_ZoomBarActiveCheck = false;
		_StabilityBarActiveCheck = false;
		_DamageBarActiveCheck = false;
		_ClipBarActiveCheck = false;
		
		// All five bars are written under the equipped gun's keys as they stand, preview steps
		// included. A bar that was never raised saves the value it currently shows.
		if (_purchaseCheck)
		{
			if(StoreInventory.IsVirtualGoodEquipped("gun1"))
			{
				PlayerPrefs.SetFloat("ACCURACY1",_accuracySlider.value);
				PlayerPrefs.SetFloat("DAMAGE1",_damageSlider.value);
				PlayerPrefs.SetFloat("CLIP1",_clipSlider.value);
				PlayerPrefs.SetFloat("STABILITY1",_stabilitySlider.value);
				PlayerPrefs.SetFloat("ZOOM1",_zoomSlider.value);
			}
			else if(StoreInventory.IsVirtualGoodEquipped("gun2"))
			{
				PlayerPrefs.SetFloat("ACCURACY2",_accuracySlider.value);
				PlayerPrefs.SetFloat("DAMAGE2",_damageSlider.value);
				PlayerPrefs.SetFloat("CLIP2",_clipSlider.value);
				PlayerPrefs.SetFloat("STABILITY2",_stabilitySlider.value);
				PlayerPrefs.SetFloat("ZOOM2",_zoomSlider.value);
			}
			// Cleared so that the next press starts from no purchase.
			_purchaseCheck = false;
		}
		else
		{
			// Nothing was bought, so the preview is dropped and the equipped gun's saved stats shown.
			string gun = StoreInventory.IsVirtualGoodEquipped("gun1") ? "1" : "2";
			// If neither gun is equipped, the ternary above picks "2" and the gun2 keys are read.
			_accuracySlider.value = PlayerPrefs.GetFloat("ACCURACY" + gun);
			_damageSlider.value = PlayerPrefs.GetFloat("DAMAGE" + gun);
			_clipSlider.value = PlayerPrefs.GetFloat("CLIP" + gun);
			_stabilitySlider.value = PlayerPrefs.GetFloat("STABILITY" + gun);
			_zoomSlider.value = PlayerPrefs.GetFloat("ZOOM" + gun);
		}
		
		// Every bar loses its preview color, whether or not anything was bought.
		_damageSprite.color = _oldColor;
		_clipSprite.color = _oldColor;
		_stabilitySprite.color = _oldColor;
		_accuracySprite.color = _oldColor;
		_zoomSprite.color = _oldColor;
		// Runs on both success and failure, and reactivates the weapon scene, both gun buttons and
		// the right grid.
		_weaponScene.SetActive(true);
		_gun1B.SetActive(true);
		_gun2B.SetActive(true);
		_rightGrid.SetActive(true);
		// Leaves nothing to buy until the next info press.
		_buyBtn.isEnabled = false;
		_coinsAmount.text = "0";
	}
	
	/// <summary>
	/// Handles both gun selector buttons and tells them apart by the name of UIButton.current, the
	/// button whose click is being handled. It shows the chosen gun's texture, name and saved
	/// stats. It also sets the equip and buy-gun buttons and _equipCheck from that gun's ownership
	/// and equip state.
	/// </summary>
	public void switchGun()
	{
		
		if(UIButton.current.name.Equals("Gun2Btn"))
		{
			_selectedgun = "GUN2";
			_gunMaterial.mainTexture = _black;
			
			_accuracySlider.value = PlayerPrefs.GetFloat("ACCURACY2");
			_zoomSlider.value = PlayerPrefs.GetFloat("ZOOM2");
			_damageSlider.value = PlayerPrefs.GetFloat("DAMAGE2");
			_clipSlider.value = PlayerPrefs.GetFloat("CLIP2");
			_stabilitySlider.value = PlayerPrefs.GetFloat("STABILITY2");
			
			_selectedGunName.text = "STR 69";
			
			// Gun2 is owned: the equip button shows and the parts lock only if it is not yet
			// equipped, and the buy-gun button is hidden.
			if (StoreInventory.GetItemBalance("gun2")>0)
			{
				if(!StoreInventory.IsVirtualGoodEquipped("gun2"))
				{
				_equipGun1Btn.SetActive(false);
				_equipGun2Btn.SetActive(true);
				_equipCheck = true;
				}
				else
				{
				_equipGun1Btn.SetActive(false);
				_equipGun2Btn.SetActive(false);
				_equipCheck = false;
				}
				_buyGunBtn.SetActive(false);
			}
			else
			{
				_equipGun1Btn.SetActive(false);
				_equipGun2Btn.SetActive(false);
				_buyGunBtn.SetActive(true);
				_equipCheck = true;
			}
			
			
		}
		if(UIButton.current.name.Equals("Gun1Btn"))
		{
			_selectedgun = "GUN1";
			_gunMaterial.mainTexture = _brown;
			_accuracySlider.value = PlayerPrefs.GetFloat("ACCURACY1");
			_zoomSlider.value = PlayerPrefs.GetFloat("ZOOM1");
			_damageSlider.value = PlayerPrefs.GetFloat("DAMAGE1");
			_clipSlider.value = PlayerPrefs.GetFloat("CLIP1");
			_stabilitySlider.value = PlayerPrefs.GetFloat("STABILITY1");

            _selectedGunName.text = "M 40";
			
			// Gun1 is given on the first run, so only its equip state is checked here.
			if(StoreInventory.IsVirtualGoodEquipped("gun1"))
			{
				_equipGun1Btn.SetActive(false);
				_equipGun2Btn.SetActive(false);
				_equipCheck = false;
			}
			else
			{
				_equipGun1Btn.SetActive(true);
				_equipGun2Btn.SetActive(false);
				_equipCheck = true;
			}
			_buyGunBtn.SetActive(false);
		}
		
		// Switching guns drops any preview coloring and clears the guards, because the bars were
		// just reloaded from the saved values. It leaves nothing to buy, as buyItem does.
		_damageSprite.color = _oldColor;
		_clipSprite.color = _oldColor;
		_stabilitySprite.color = _oldColor;
		_accuracySprite.color = _oldColor;
		_zoomSprite.color = _oldColor;
		
		_StabilityBarActiveCheck = false;
		_DamageBarActiveCheck = false;
		_ClipBarActiveCheck = false;
		_AccuracyBarActiveCheck = false;
		_ZoomBarActiveCheck = false;
		_buyBtn.isEnabled = false;
		_coinsAmount.text = "0";
	}
	
	/// <summary>
	/// Set true each time this screen hides itself after a failed purchase; nothing in this class
	/// reads it or clears it.
	/// </summary>
	[HideInInspector]
	public bool weaponScreenCheck;
	
	/// <summary>
	/// Holds the object named "Scene", looked up again before each hide.
	/// </summary>
	public GameObject _tempScene;
	
	/// <summary>
	/// Buys gun2 when it is the gun on show and not yet owned. The currency balance is tested here
	/// against 100000, separately from whatever price the store applies in BuyItem. _equipCheck is
	/// left true, so the part buttons stay locked until equipNewGun2 runs.
	/// </summary>
	public void buyNewGun()
	{
		if(_selectedgun.Equals("GUN2"))
		{
			if(StoreInventory.GetItemBalance("gun2") == 0)
			{
				// A balance of 99999 takes the failure path; 100000 or more calls BuyItem and
				// moves the screen to the equip step.
				if(StoreInventory.GetItemBalance("currency_weapon")>=100000)
				{
					StoreInventory.BuyItem("gun2");		
					_equipGun1Btn.SetActive(false);
					_equipGun2Btn.SetActive(true);
					_buyGunBtn.SetActive(false);
					GameManager.Instance.UnlockAchievement("YOUR_ACHIEVEMENT_ID");
				}
				else
				{			
					_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
					_gc.showMsg("Don't Have Enough Coins To Do The Upgrade.");
					_gc._videoLine.SetActive(true);
					_tempScene = GameObject.Find("Scene");
					_tempScene.SetActive(false);
					weaponScreenCheck = true;
					gameObject.SetActive(false);
				}
			}
			else
			{
				// Already owned: the method only logs.
				print("Already Bought");
			}
		}
	}
	
	/// <summary>
	/// Equips gun1 and unlocks the part buttons through _equipCheck. Nothing is reloaded here; the
	/// bars keep what Start or switchGun loaded for gun1.
	/// </summary>
	public void equipNewGun1()
	{
		_equipCheck = false;
		StoreInventory.EquipVirtualGood("gun1");
		_equipGun1Btn.SetActive(false);
	}
	/// <summary>
	/// Same as equipNewGun1, for gun2. The bars keep the gun2 stats that switchGun loaded when gun2
	/// was put on show.
	/// </summary>
	public void equipNewGun2()
	{
		_equipCheck = false;
		StoreInventory.EquipVirtualGood("gun2");
		_equipGun2Btn.SetActive(false);
	}
	/// <summary>
	/// Public, but Update replaces it every frame with the sprites found under "LevelGrid".
	/// </summary>
	public UISprite[] _levleSprites;
	/// <summary>
	/// Color given to each level sprite up to the MISSION index.
	/// </summary>
	public Color _newColor;
	/// <summary>
	/// Reactivated by buyItem; nothing else in this class touches it.
	/// </summary>
	public GameObject _rightGrid;
}
