/// <summary>
/// Weapon assets.
/// This class defines our game's economy and the assets that can be purchased/earned.
/// This is provided with the purpose of loading it to the game when being initialized.
/// </summary>

using Soomla.Store;
using System.Collections.Generic;
using Soomla;

	/**
	 * 
	 *  Weapon Assets
	 * 
	 * */
	public class WeaponAssets : IStoreAssets
	{

		/** static final VirtualCurrency **/

		public const string WEAPON_CURRENCY_ITEM_ID = "currency_weapon";

		/**
		 * Virtual Currency **/
		public static VirtualCurrency WEAPON_CURRENCY = new VirtualCurrency(
			"Coins",												// name
			"",													// description
			WEAPON_CURRENCY_ITEM_ID								// itemId
		);

		/**
		 * Currency Packs
		 * 
		 * Packs of the game currency that are distinguished between by number of coins
		 * **/

		//Coins WALLET PACK
		public const string COINS_WALLET_PRODUCT_ID = "coins_wallet";
		/// <summary>
		/// The market product id is the key the app store knows this purchase by, and it is kept
		/// apart from the item id used inside the game. 5000 coins for 1.5 comes to about 3333
		/// coins per currency unit.
		/// </summary>
		public static VirtualCurrencyPack COINS_WALLET = new VirtualCurrencyPack(
			"Coins Wallet",			                                    //name
			"5000 Coins pack",                //description
			"coins_wallet",									// item id
			5000,											// number of currencies in the pack
			WEAPON_CURRENCY_ITEM_ID,						// the currency associated with this pack
			new PurchaseWithMarket(COINS_WALLET_PRODUCT_ID,1.5));

		//Coins PACKET PACK
		public const string COINS_PACKET_PRODUCT_ID = "coins_packet";
		/// <summary>
		/// 25000 coins for 3.00 comes to about 8333 coins per unit, so each larger pack gives more
		/// coins per unit.
		/// </summary>
		public static VirtualCurrencyPack COINS_PACKET = new VirtualCurrencyPack(
			"Coins Packet",			                                    //name
			"25000 Coins pack",                //description
			"coins_packet",									// item id
			25000,											// number of currencies in the pack
			WEAPON_CURRENCY_ITEM_ID,						// the currency associated with this pack
			new PurchaseWithMarket(COINS_PACKET_PRODUCT_ID,3.00));

		//Coins HAND PACK
		public const string COINS_HAND_PRODUCT_ID = "coins_hand";
		public static VirtualCurrencyPack COINS_HAND = new VirtualCurrencyPack(
			"Coins Hand",			                                    //name
			"50000 Coins pack",                //description
			"coins_hand",									// item id
			50000,											// number of currencies in the pack
			WEAPON_CURRENCY_ITEM_ID,						// the currency associated with this pack
			new PurchaseWithMarket(COINS_HAND_PRODUCT_ID,4.50));


		//Coins BAG PACK
		public const string COINS_BAG_PRODUCT_ID = "coins_bag";
		public static VirtualCurrencyPack COINS_BAG = new VirtualCurrencyPack(
			"Coins Bag",			                                    //name
			"75000 Coins pack",                //description
			"coins_bag",									// item id
			75000,											// number of currencies in the pack
			WEAPON_CURRENCY_ITEM_ID,						// the currency associated with this pack
			new PurchaseWithMarket(COINS_BAG_PRODUCT_ID,6.00));

		//Coins PILE PACK
		public const string COINS_PILE_PRODUCT_ID = "coins_pile";
		/// <summary>
		/// 100000 coins for 7.50 comes to about 13333 coins per unit.
		/// </summary>
		public static VirtualCurrencyPack COINS_PILE = new VirtualCurrencyPack(
			"Coins Pile",			                                    //name
			"100000 Coins pack",                //description
			"coins_pile",									// item id
			100000,											// number of currencies in the pack
			WEAPON_CURRENCY_ITEM_ID,						// the currency associated with this pack
			new PurchaseWithMarket(COINS_PILE_PRODUCT_ID,7.50));


		//Coins SAFE PACK
		public const string COINS_SAFE_PRODUCT_ID = "coins_safe";
		/// <summary>
		/// 500000 coins for 8.00 comes to 62500 coins per unit, far above every smaller pack.
		/// </summary>
		public static VirtualCurrencyPack COINS_SAFE = new VirtualCurrencyPack(
			"Coins Safe",			                                    //name
			"500000 Coins pack",                //description
			"coins_safe",									// item id
			500000,											// number of currencies in the pack
			WEAPON_CURRENCY_ITEM_ID,						// the currency associated with this pack
			new PurchaseWithMarket(COINS_SAFE_PRODUCT_ID,8.00));


		/**
		 * 
		 * Weapon Assets Scope - Muzzle - Ammo
		 * 
		 * */
		// Scope1

		public static VirtualGood SCOPE1_GOOD = new SingleUseVG (
			"Scope1",								// name
			"Customers buy a scope to increase visibilty",	// description
			SCOPE1_ITEM_ID,						// item id
			new PurchaseWithVirtualItem(WEAPON_CURRENCY_ITEM_ID,5000)	// the way this virtual good is purchased
		);
		/// <summary>
		/// This is a const, so its value is fixed at compile time and SCOPE1_GOOD above can use it
		/// even though it is declared later. Every *_ITEM_ID and product id referenced before its
		/// declaration depends on this; turned into a static readonly field, it would still be null
		/// when the earlier good is built.
		/// </summary>
		public const string SCOPE1_ITEM_ID = "scope1";



		/// <summary>
		/// Upgrade levels form a chain through the next and previous ids. The first level has a
		/// null previous id, the last has a null next id, and each id named here must equal the
		/// item id of another UpgradeVG of the same good, or the chain breaks. The first argument
		/// is the item id of the good being upgraded.
		/// </summary>
		public static VirtualGood SCOPE1_UPGRADE_1 = new UpgradeVG (
			SCOPE1_ITEM_ID,													// product id
			"scope1_upgrade_2",												// next upgrade virtual id
			null,														// previous upgrade id
			"Scope1Upgrade1",									// name
			"More Zoom Ability!!",									// description
			"scope1_upgrade_1",												// item id
			new PurchaseWithVirtualItem(WEAPON_CURRENCY_ITEM_ID,9000)	// purchase type
		);


		public static VirtualGood SCOPE1_UPGRADE_2 = new UpgradeVG (
			SCOPE1_ITEM_ID,													// product id
			"scope1_upgrade_3",												// next upgrade virtual id
			"scope1_upgrade_1",												// previous upgrade id
			"Scope1Upgrade2",					// name
			"More Zoom Ability!!",			// description
			"scope1_upgrade_2",												// item id
			new PurchaseWithVirtualItem(WEAPON_CURRENCY_ITEM_ID,13000)	// purchase type
		);



		/// <summary>
		/// Last scope1 level, so next is null. A full scope1 costs 5000 + 9000 + 13000 + 17000 =
		/// 44000 coins.
		/// </summary>
		public static VirtualGood SCOPE1_UPGRADE_3 = new UpgradeVG (
			SCOPE1_ITEM_ID,				// product id
			null,							// next upgrade virtual id
			"scope1_upgrade_2",				// previous upgrade id
			"Scope1Upgrade3",		// name
			"More Zoom Ability!!",	// description
			"scope1_upgrade_3",				// item id
			new PurchaseWithVirtualItem(WEAPON_CURRENCY_ITEM_ID,17000)	// purchase type
		);


		//Ammo1

		public static VirtualGood AMMO1_GOOD = new SingleUseVG (
			"Ammo1",								// name
			"Customers buy a ammo to increase firing rate",	// description
			AMMO1_ITEM_ID,						// item id
			new PurchaseWithVirtualItem(WEAPON_CURRENCY_ITEM_ID,5000)	// the way this virtual good is purchased
		);
		public const string AMMO1_ITEM_ID = "ammo1";


		public static VirtualGood AMMO1_UPGRADE_1 = new UpgradeVG (
			AMMO1_ITEM_ID,											// product id
			"ammo1_upgrade_2",										// next upgrade virtual id
			null,												// previous upgrade id
			"Ammo1Upgrade1",							// name
			"More Ammo!!",						// description
			"ammo1_upgrade_1",										// item id
			new PurchaseWithVirtualItem(WEAPON_CURRENCY_ITEM_ID,10000)	// purchase type
		);


		/// <summary>
		/// Ammo1 has only two levels, so this one ends the chain. Buying all of ammo1 costs 5000 +
		/// 10000 + 15000 = 30000 coins.
		/// </summary>
		public static VirtualGood AMMO1_UPGRADE_2 = new UpgradeVG (
			AMMO1_ITEM_ID,				// product id
			null,							// next upgrade virtual id
			"ammo1_upgrade_1",				// previous upgrade id
			"Ammo1Upgrade2",	// name
			"More Ammo!!",	// description
			"ammo1_upgrade_2",				// item id
			new PurchaseWithVirtualItem(WEAPON_CURRENCY_ITEM_ID,15000)	// purchase type
		);


		//Muzzle1

		public static VirtualGood MUZZLE1_GOOD = new SingleUseVG (
			"Muzzle1",								// name
			"Customers buy a muzzle to increase damage rate",	// description
			MUZZLE1_ITEM_ID,						// item id
			new PurchaseWithVirtualItem(WEAPON_CURRENCY_ITEM_ID,7000)	// the way this virtual good is purchased
		);
		public const string MUZZLE1_ITEM_ID = "muzzle1";


		public static VirtualGood MUZZLE1_UPGRADE_1 = new UpgradeVG (
			MUZZLE1_ITEM_ID,										// product id
			"muzzle1_upgrade_2",									// next upgrade virtual id
			null,											// previous upgrade id
			"Muzzle1Upgrade1",						// name
			"More Damage Affect!!",				// description
			"muzzle1_upgrade_1",									// item id
			new PurchaseWithVirtualItem(WEAPON_CURRENCY_ITEM_ID,14000)	// purchase type
		);



		public static VirtualGood MUZZLE1_UPGRADE_2 = new UpgradeVG (
			MUZZLE1_ITEM_ID,				// product id
			"muzzle1_upgrade_3",					// next upgrade virtual id
			"muzzle1_upgrade_1",				// previous upgrade id
			"Muzzle1Upgrade2",	// name
			"More Damage Affect!!",	// description
			"muzzle1_upgrade_2",				// item id
			new PurchaseWithVirtualItem(WEAPON_CURRENCY_ITEM_ID,21000)	// purchase type
		);



		/// <summary>
		/// Ends the muzzle1 chain. The full muzzle1 path costs 7000 + 14000 + 21000 + 28000 = 70000
		/// coins.
		/// </summary>
		public static VirtualGood MUZZLE1_UPGRADE_3 = new UpgradeVG (
			MUZZLE1_ITEM_ID,				// product id
			null,							// next upgrade virtual id
			"muzzle1_upgrade_2",				// previous upgrade id
			"Muzzle1Upgrade3",	// name
			"More Damage Affect!!",	// description
			"muzzle1_upgrade_3",				// item id
			new PurchaseWithVirtualItem(WEAPON_CURRENCY_ITEM_ID,28000)	// purchase type
		);


		//Body1

		public static VirtualGood BODY1_GOOD = new SingleUseVG (
			"Body1",								// name
			"Customers buy a new body!!",	// description
			BODY1_ITEM_ID,						// item id
			new PurchaseWithVirtualItem(WEAPON_CURRENCY_ITEM_ID,30000)	// the way this virtual good is purchased
		);
		public const string BODY1_ITEM_ID = "body1";


		/// <summary>
		/// A single-level chain, so both the previous and the next id are null.
		/// </summary>
		public static VirtualGood BODY1_UPGRADE_1 = new UpgradeVG (
			BODY1_ITEM_ID,									// product id
			null,							// next upgrade virtual id
			null,								// previous upgrade id
			"Body1Upgrade1",			// name
			"New Body.!!",					// description
			"body1_upgrade_1",								// item id
			new PurchaseWithVirtualItem(WEAPON_CURRENCY_ITEM_ID,45000)	// purchase type
		);


		/**
		 * 
		 * Weapon Assets Scope - Muzzle - Ammo
		 * 
		 * */
		// Scope2


		public static VirtualGood SCOPE2_GOOD = new SingleUseVG (
			"Scope2",								// name
			"Customers buy a scope to increase visibilty",	// description
			SCOPE2_ITEM_ID,						// item id
			new PurchaseWithVirtualItem(WEAPON_CURRENCY_ITEM_ID,100)	// the way this virtual good is purchased
		);
		/// <summary>
		/// Same const ordering rule as SCOPE1_ITEM_ID. The scope2 base good costs 100 coins, and
		/// its full path costs 100 + 4000 + 8000 + 16000 = 28100 coins.
		/// </summary>
		public const string SCOPE2_ITEM_ID = "scope2";



		public static VirtualGood SCOPE2_UPGRADE_1 = new UpgradeVG (
			SCOPE2_ITEM_ID,													// product id
			"scope2_upgrade_2",												// next upgrade virtual id
			null,														// previous upgrade id
			"Scope2Upgrade1",									// name
			"More Zoom Ability!!",									// description
			"scope2_upgrade_1",												// item id
			new PurchaseWithVirtualItem(WEAPON_CURRENCY_ITEM_ID,4000)	// purchase type
		);


		public static VirtualGood SCOPE2_UPGRADE_2 = new UpgradeVG (
			SCOPE2_ITEM_ID,													// product id
			"scope2_upgrade_3",												// next upgrade virtual id
			"scope2_upgrade_1",												// previous upgrade id
			"Scope2Upgrade2",					// name
			"More Zoom Ability!!",			// description
			"scope2_upgrade_2",												// item id
			new PurchaseWithVirtualItem(WEAPON_CURRENCY_ITEM_ID,8000)	// purchase type
		);



		public static VirtualGood SCOPE2_UPGRADE_3 = new UpgradeVG (
			SCOPE2_ITEM_ID,				// product id
			null,							// next upgrade virtual id
			"scope2_upgrade_2",				// previous upgrade id
			"Scope2Upgrade3",		// name
			"More Zoom Ability!!",	// description
			"scope2_upgrade_3",				// item id
			new PurchaseWithVirtualItem(WEAPON_CURRENCY_ITEM_ID,16000)	// purchase type
		);


		//Ammo2

		public static VirtualGood AMMO2_GOOD = new SingleUseVG (
			"Ammo2",								// name
			"Customers buy a ammo to increase firing rate",	// description
			AMMO2_ITEM_ID,						// item id
			new PurchaseWithVirtualItem(WEAPON_CURRENCY_ITEM_ID,1000)	// the way this virtual good is purchased
		);
		public const string AMMO2_ITEM_ID = "ammo2";


		public static VirtualGood AMMO2_UPGRADE_1 = new UpgradeVG (
			AMMO2_ITEM_ID,											// product id
			"ammo2_upgrade_2",										// next upgrade virtual id
			null,												// previous upgrade id
			"Ammo2Upgrade1",							// name
			"More Ammo!!",						// description
			"ammo2_upgrade_1",										// item id
			new PurchaseWithVirtualItem(WEAPON_CURRENCY_ITEM_ID,25000)	// purchase type
		);


		/// <summary>
		/// Ends the ammo2 chain. The full ammo2 path costs 1000 + 25000 + 50000 = 76000 coins.
		/// </summary>
		public static VirtualGood AMMO2_UPGRADE_2 = new UpgradeVG (
			AMMO2_ITEM_ID,				// product id
			null,							// next upgrade virtual id
			"ammo2_upgrade_1",				// previous upgrade id
			"Ammo2Upgrade2",		// name
			"More Ammo!!",	// description
			"ammo2_upgrade_2",				// item id
			new PurchaseWithVirtualItem(WEAPON_CURRENCY_ITEM_ID,50000)	// purchase type
		);


		//Muzzle2

		public static VirtualGood MUZZLE2_GOOD = new SingleUseVG (
			"Muzzle2",								// name
			"Customers buy a muzzle to increase damage rate",	// description
			MUZZLE2_ITEM_ID,						// item id
			new PurchaseWithVirtualItem(WEAPON_CURRENCY_ITEM_ID,15000)	// the way this virtual good is purchased
		);
		public const string MUZZLE2_ITEM_ID = "muzzle2";


		public static VirtualGood MUZZLE2_UPGRADE_1 = new UpgradeVG (
			MUZZLE2_ITEM_ID,										// product id
			"muzzle2_upgrade_2",									// next upgrade virtual id
			null,											// previous upgrade id
			"Muzzle2Upgrade1",						// name
			"More Damage Affect!!",				// description
			"muzzle2_upgrade_1",									// item id
			new PurchaseWithVirtualItem(WEAPON_CURRENCY_ITEM_ID,30000)	// purchase type
		);



		public static VirtualGood MUZZLE2_UPGRADE_2 = new UpgradeVG (
			MUZZLE2_ITEM_ID,				// product id
			"muzzle2_upgrade_3",					// next upgrade virtual id
			"muzzle2_upgrade_1",				// previous upgrade id
			"Muzzle2Upgrade2",	// name
			"More Damage Affect!!",	// description
			"muzzle2_upgrade_2",				// item id
			new PurchaseWithVirtualItem(WEAPON_CURRENCY_ITEM_ID,45000)	// purchase type
		);



		/// <summary>
		/// Ends the muzzle2 chain. The full muzzle2 path costs 15000 + 30000 + 45000 + 60000 =
		/// 150000 coins.
		/// </summary>
		public static VirtualGood MUZZLE2_UPGRADE_3 = new UpgradeVG (
			MUZZLE2_ITEM_ID,				// product id
			null,							// next upgrade virtual id
			"muzzle2_upgrade_2",				// previous upgrade id
			"Muzzle2Upgrade3",	// name
			"More Damage Affect!!",	// description
			"muzzle2_upgrade_3",				// item id
			new PurchaseWithVirtualItem(WEAPON_CURRENCY_ITEM_ID,60000)	// purchase type
		);


		//Body2

		public static VirtualGood BODY2_GOOD = new SingleUseVG (
			"Body2",								// name
			"Customers buy a new body!!",	// description
			BODY2_ITEM_ID,						// item id
			new PurchaseWithVirtualItem(WEAPON_CURRENCY_ITEM_ID,25000)	// the way this virtual good is purchased
		);
		public const string BODY2_ITEM_ID = "body2";


		/// <summary>
		/// Single-level chain like body1. The base good and this level together cost 25000 + 50000
		/// = 75000 coins.
		/// </summary>
		public static VirtualGood BODY2_UPGRADE_1 = new UpgradeVG (
			BODY2_ITEM_ID,									// product id
			null,							// next upgrade virtual id
			null,								// previous upgrade id
			"Body2Upgrade1",			// name
			"New Body.!!",					// description
			"body2_upgrade_1",								// item id
			new PurchaseWithVirtualItem(WEAPON_CURRENCY_ITEM_ID,50000)	// purchase type
		);


		//GUN1

		public static VirtualGood GUN1_GOOD = new EquippableVG (
		
			EquippableVG.EquippingModel.CATEGORY,  // EquippableVG			
			"GUN1",								//string: name
			"Buy New Gun",	                //string:description
			GUN1_ITEM_ID,						//string:item id
			new PurchaseWithVirtualItem(WEAPON_CURRENCY_ITEM_ID,100)//PurchaseType:purchaseType

			);

		/// <summary>
		/// GUN1 and GUN2 use the CATEGORY equipping model, so equipping one unequips any other
		/// equippable in the same category. Both are in GENERAL_CATEGORY, so only one of them can
		/// be equipped at a time.
		/// </summary>
		public const string GUN1_ITEM_ID = "gun1";

		//GUN2

		public static VirtualGood GUN2_GOOD = new EquippableVG (
		
			EquippableVG.EquippingModel.CATEGORY,  // EquippableVG			
			"GUN2",								//string: name
			"Buy New GUN",	                //string:description
			GUN2_ITEM_ID,						//string:item id
			new PurchaseWithVirtualItem(WEAPON_CURRENCY_ITEM_ID,100000)//PurchaseType:purchaseType

			);

		/// <summary>
		/// Only GUN2 is priced above the largest single pack but one: 100000 coins equals exactly
		/// one COINS_PILE.
		/// </summary>
		public const string GUN2_ITEM_ID = "gun2";

		// Categories //

		// The second parameter of VirtualCategory constructor is a List of VirtualGood itemIds that will be associated with the category (the category will hold them).

		/** static final VirtualCategory **/
		public static VirtualCategory GENERAL_CATEGORY = new VirtualCategory(
			"General", new List<string>{
              SCOPE1_ITEM_ID, AMMO1_ITEM_ID, MUZZLE1_ITEM_ID, BODY1_ITEM_ID,SCOPE2_ITEM_ID, AMMO2_ITEM_ID, MUZZLE2_ITEM_ID, BODY2_ITEM_ID,GUN1_ITEM_ID,GUN2_ITEM_ID}
		);

		// NonConsumableItems
		public static VirtualGood NO_ADS_LTVG = new LifetimeVG(
			"No Ads",														// name
			"No More Ads!",													// description
			"no_ads",														// item id
			new PurchaseWithMarket(NO_ADS_LIFETIME_PRODUCT_ID,0.99));		// purchase type


		/// <summary>
		/// Same compile-time ordering rule as SCOPE1_ITEM_ID: NO_ADS_LTVG above reads this before
		/// it appears in the file, which only works because it is a const.
		/// </summary>
		public const string NO_ADS_LIFETIME_PRODUCT_ID = "no_ads";


		/**
		 * 
		 * Rewards
		 * 
		 * **/

		public static  Reward fiftyCoinsReward = new VirtualItemReward(
			"fiftycoinsreward", 			//string: id
			"50 Coin Reward",			//string: name
			WEAPON_CURRENCY_ITEM_ID, 			//Virtual Item Currency			
			50					  		//give amount
		);

		public static  Reward hundredCoinsReward = new VirtualItemReward(
			"hundredcoinsreward", 			//string: id
			"100 Coin Reward",			//string: name
			WEAPON_CURRENCY_ITEM_ID, 			//Virtual Item Currency			
			100					  		//give amount
		);

		public static  Reward twofiftyCoinsReward = new VirtualItemReward(
			"twofiftycoinsreward", 			//string: id
			"250 Coin Reward",			//string: name
			WEAPON_CURRENCY_ITEM_ID, 			//Virtual Item Currency			
			250					  		//give amount
		);

		public static  Reward fivehundredCoinsReward = new VirtualItemReward(
			"fivehundredcoinsreward", 			//string: id
			"500 Coin Reward",			//string: name
			WEAPON_CURRENCY_ITEM_ID, 			//Virtual Item Currency			
			500					  		//give amount
		);

		#region IStoreAssets implementation

	/// <summary>
	/// The store library compares this version against the metadata it has already saved. When
	/// goods, prices or ids change, this value has to go up, or the saved catalogue may be kept.
	/// </summary>
	public int GetVersion() {
		return 0;
	}

	/// <summary>
	/// All coin prices, packs and rewards in this class use WEAPON_CURRENCY_ITEM_ID, so this single
	/// currency is the only one registered.
	/// </summary>
	public VirtualCurrency[] GetCurrencies() {
		return new VirtualCurrency[]{WEAPON_CURRENCY};
	}

	/// <summary>
	/// Every good the store should know about has to be returned here, including each upgrade level
	/// and the lifetime item. A good named only in a category or an upgrade chain is not registered
	/// by that alone.
	/// </summary>
	public VirtualGood[] GetGoods() {
		return new VirtualGood[] {

			//SCOPE

			SCOPE1_GOOD,SCOPE1_UPGRADE_1, SCOPE1_UPGRADE_2, SCOPE1_UPGRADE_3,

			//MUZZLE1
			MUZZLE1_GOOD,MUZZLE1_UPGRADE_1, MUZZLE1_UPGRADE_2, MUZZLE1_UPGRADE_3,

			//AMMO1
			AMMO1_GOOD,AMMO1_UPGRADE_1, AMMO1_UPGRADE_2, 

			//BODY
			BODY1_GOOD, BODY1_UPGRADE_1,
			
			//SCOPE2

			SCOPE2_GOOD,SCOPE2_UPGRADE_1, SCOPE2_UPGRADE_2, SCOPE2_UPGRADE_3,

			//MUZZLE2
			MUZZLE2_GOOD,MUZZLE2_UPGRADE_1, MUZZLE2_UPGRADE_2, MUZZLE2_UPGRADE_3,

			//AMMO2
			AMMO2_GOOD,AMMO2_UPGRADE_1, AMMO2_UPGRADE_2, 

			//BODY2
			BODY2_GOOD, BODY2_UPGRADE_1,

			//GUN1
			GUN1_GOOD,
			
			//GUN2
			GUN2_GOOD,

			//NON CONSUMABLE
			NO_ADS_LTVG

		};
	}

	/// <summary>
	/// Only packs listed here can be bought. The order shown follows pack size, from 5000 to 500000
	/// coins.
	/// </summary>
	public VirtualCurrencyPack[] GetCurrencyPacks() {
		return new VirtualCurrencyPack[] {
			COINS_WALLET, COINS_PACKET,COINS_HAND,COINS_BAG, COINS_PILE,  COINS_SAFE
		};
	}

	/// <summary>
	/// Every item id in GENERAL_CATEGORY also appears in GetGoods. The no-ads item belongs to no
	/// category.
	/// </summary>
	public VirtualCategory[] GetCategories(){
		return new VirtualCategory[] { GENERAL_CATEGORY };
	}

		#endregion
	}
