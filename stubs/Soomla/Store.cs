// Stand-in for the Soomla Store library: a working virtual economy. SoomlaStore.Initialize loads the
// game's catalogue into StoreInfo; StoreInventory keeps balances, upgrade levels and equipped goods in
// PlayerPrefs (as Soomla keeps them in the device's storage), buys with virtual currency, follows
// upgrade chains and equips under the CATEGORY model, raising StoreEvents where each action happens.
// Market is the billing service: it answers unpaid (started, then cancelled, nothing given) unless a
// test itself sets Market.AnswersPaid.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla
{
	public abstract class Reward
	{
		public string ID;
		public string Name;

		protected Reward(string id, string name)
		{
			ID = id;
			Name = name;
		}

		/// <summary>
		/// This always gives and returns true; Soomla's Reward first checks its schedule, which can
		/// refuse a repeat, and records and announces each giving.
		/// </summary>
		public bool Give()
		{
			GiveInner();
			return true;
		}

		protected abstract void GiveInner();
	}
}

namespace Soomla.Store
{
	public static class SoomlaUtils
	{
		/// <summary>Debug logging is off, as in a release build.</summary>
		public static void LogDebug(string tag, string message) { }

		public static void LogError(string tag, string message) { Debug.LogError(tag + " " + message); }
	}

	public class VirtualItemNotFoundException : Exception
	{
		public VirtualItemNotFoundException(string lookupBy, string lookupVal)
			: base("Virtual item was not found when searching with " + lookupBy + "=" + lookupVal) { }
	}

	public class InsufficientFundsException : Exception
	{
		public InsufficientFundsException(string itemId) : base("You tried to buy with itemId: " + itemId + " but you don't have enough funds to buy it.") { }
	}

	public class NotEnoughGoodsException : Exception
	{
		public NotEnoughGoodsException(string itemId) : base("You tried to use virtual good: " + itemId + " but you don't have any of it.") { }
	}

	public interface IStoreAssets
	{
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
	}

	public abstract class VirtualItem
	{
		public string Name;
		public string Description;
		public string ItemId;

		protected VirtualItem(string name, string description, string itemId)
		{
			Name = name;
			Description = description;
			ItemId = itemId;
		}

		internal int Balance
		{
			get { return PlayerPrefs.GetInt("soomla.balance." + ItemId); }
			set { PlayerPrefs.SetInt("soomla.balance." + ItemId, value); }
		}

		internal virtual void Give(int amount) { Balance = Balance + amount; }

		internal virtual void Take(int amount) { Balance = Math.Max(0, Balance - amount); }
	}

	public class VirtualCurrency : VirtualItem
	{
		public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId) { }
	}

	public abstract class PurchasableVirtualItem : VirtualItem
	{
		public PurchaseType PurchaseType;

		protected PurchasableVirtualItem(string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId)
		{
			PurchaseType = purchaseType;
			purchaseType.AssociatedItem = this;
		}
	}

	public class VirtualCurrencyPack : PurchasableVirtualItem
	{
		public int CurrencyAmount;
		public string CurrencyItemId;

		public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType)
		{
			CurrencyAmount = currencyAmount;
			CurrencyItemId = currencyItemId;
		}

		/// <summary>
		/// Currency balances change with no event here; Soomla raises OnCurrencyBalanceChanged,
		/// which this StoreEvents lacks. A pack of 500 given twice adds 1000 to the currency.
		/// </summary>
		internal override void Give(int amount) { StoreInfo.GetItemByItemId(CurrencyItemId).Give(CurrencyAmount * amount); }
	}

	public abstract class VirtualGood : PurchasableVirtualItem
	{
		protected VirtualGood(string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType) { }

		internal override void Give(int amount)
		{
			base.Give(amount);
			StoreEvents.OnGoodBalanceChanged(this, Balance, amount);
		}

		internal override void Take(int amount)
		{
			base.Take(amount);
			StoreEvents.OnGoodBalanceChanged(this, Balance, -amount);
		}
	}

	public class SingleUseVG : VirtualGood
	{
		public SingleUseVG(string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType) { }
	}

	/// <summary>Owned once: the balance never goes above 1.</summary>
	public class LifetimeVG : VirtualGood
	{
		public LifetimeVG(string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType) { }

		internal override void Give(int amount) { base.Give(Math.Min(amount, 1 - Balance)); }
	}

	public class EquippableVG : LifetimeVG
	{
		public enum EquippingModel { LOCAL, CATEGORY, GLOBAL }

		public EquippingModel Equipping;

		public EquippableVG(EquippingModel equippingModel, string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType)
		{
			Equipping = equippingModel;
		}

		internal bool Equipped
		{
			get { return PlayerPrefs.GetInt("soomla.equipped." + ItemId) == 1; }
			set { PlayerPrefs.SetInt("soomla.equipped." + ItemId, value ? 1 : 0); }
		}
	}

	/// <summary>One level of a good's upgrade chain, linked to the levels before and after it.</summary>
	public class UpgradeVG : LifetimeVG
	{
		public string GoodItemId;
		public string NextItemId;
		public string PrevItemId;

		public UpgradeVG(string goodItemId, string nextItemId, string prevItemId, string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType)
		{
			GoodItemId = goodItemId;
			NextItemId = nextItemId;
			PrevItemId = prevItemId;
		}

		/// <summary>Owning a level makes it the good's current upgrade.</summary>
		internal override void Give(int amount)
		{
			VirtualGood good = (VirtualGood)StoreInfo.GetItemByItemId(GoodItemId);
			PlayerPrefs.SetInt("soomla.upgrade." + GoodItemId, StoreInfo.UpgradeLevel(this));
			StoreEvents.OnGoodUpgrade(good, this);
		}
	}

	public class VirtualCategory
	{
		public string Name;
		public List<string> GoodItemIds;

		public VirtualCategory(string name, List<string> goodItemIds)
		{
			Name = name;
			GoodItemIds = goodItemIds;
		}
	}

	public abstract class PurchaseType
	{
		public PurchasableVirtualItem AssociatedItem;

		internal abstract void Buy(string payload);

		internal abstract bool CanAfford();
	}

	public class MarketItem
	{
		public string ProductId;
		public double Price;
		public string MarketPriceAndCurrency = "";

		public MarketItem(string productId, double price)
		{
			ProductId = productId;
			Price = price;
		}
	}

	/// <summary>The billing service of the app store, here a stand-in that never takes money.</summary>
	public static class Market
	{
		/// <summary>False: every purchase is cancelled. Only a test's own call may set it.</summary>
		public static bool AnswersPaid;
	}

	public class PurchaseWithMarket : PurchaseType
	{
		public MarketItem MarketItem;

		public PurchaseWithMarket(string productId, double price) { MarketItem = new MarketItem(productId, price); }

		internal override void Buy(string payload)
		{
			StoreEvents.OnMarketPurchaseStarted(AssociatedItem);
			// No billing runs: with AnswersPaid false, as SoomlaStore.Initialize leaves it, a
			// market purchase ends in OnMarketPurchaseCancelled and gives nothing; Soomla opens
			// the app store's payment flow.
			if (!Market.AnswersPaid)
			{
				StoreEvents.OnMarketPurchaseCancelled(AssociatedItem);
				return;
			}
			AssociatedItem.Give(1);
			StoreEvents.OnMarketPurchase(AssociatedItem, payload, new Dictionary<string, string>());
		}

		internal override bool CanAfford() { return true; }
	}

	public class PurchaseWithVirtualItem : PurchaseType
	{
		public string TargetItemId;
		public int Amount;

		public PurchaseWithVirtualItem(string targetItemId, int amount)
		{
			TargetItemId = targetItemId;
			Amount = amount;
		}

		/// <summary>Takes the price from the target item's balance; too little changes nothing.</summary>
		internal override void Buy(string payload)
		{
			StoreEvents.OnItemPurchaseStarted(AssociatedItem);
			if (!CanAfford())
				throw new InsufficientFundsException(TargetItemId);
			StoreInfo.GetItemByItemId(TargetItemId).Take(Amount);
			AssociatedItem.Give(1);
			StoreEvents.OnItemPurchased(AssociatedItem, payload);
		}

		internal override bool CanAfford() { return StoreInfo.GetItemByItemId(TargetItemId).Balance >= Amount; }
	}

	public class VirtualItemReward : Reward
	{
		public string AssociatedItemId;
		public int Amount;

		public VirtualItemReward(string id, string name, string associatedItemId, int amount) : base(id, name)
		{
			AssociatedItemId = associatedItemId;
			Amount = amount;
		}

		protected override void GiveInner() { StoreInventory.GiveItem(AssociatedItemId, Amount); }
	}

	public static class StoreInfo
	{
		public static List<VirtualCurrency> Currencies = new List<VirtualCurrency>();
		public static List<VirtualGood> Goods = new List<VirtualGood>();
		public static List<VirtualCurrencyPack> CurrencyPacks = new List<VirtualCurrencyPack>();
		public static List<VirtualCategory> Categories = new List<VirtualCategory>();

		internal static VirtualItem GetItemByItemId(string itemId)
		{
			foreach (VirtualCurrency c in Currencies) if (c.ItemId == itemId) return c;
			foreach (VirtualGood g in Goods) if (g.ItemId == itemId) return g;
			foreach (VirtualCurrencyPack p in CurrencyPacks) if (p.ItemId == itemId) return p;
			throw new VirtualItemNotFoundException("itemId", itemId);
		}

		/// <summary>The upgrade levels of a good, first to last.</summary>
		internal static List<UpgradeVG> UpgradeChain(string goodItemId)
		{
			List<UpgradeVG> chain = new List<UpgradeVG>();
			UpgradeVG level = null;
			foreach (VirtualGood g in Goods)
				if (g is UpgradeVG && ((UpgradeVG)g).GoodItemId == goodItemId && ((UpgradeVG)g).PrevItemId == null)
					level = (UpgradeVG)g;
			while (level != null)
			{
				chain.Add(level);
				level = level.NextItemId == null ? null : (UpgradeVG)GetItemByItemId(level.NextItemId);
			}
			return chain;
		}

		internal static int UpgradeLevel(UpgradeVG upgrade) { return UpgradeChain(upgrade.GoodItemId).IndexOf(upgrade) + 1; }
	}

	public static class SoomlaStore
	{
		public static void Initialize(IStoreAssets storeAssets)
		{
			StoreInfo.Currencies = new List<VirtualCurrency>(storeAssets.GetCurrencies());
			StoreInfo.Goods = new List<VirtualGood>(storeAssets.GetGoods());
			StoreInfo.CurrencyPacks = new List<VirtualCurrencyPack>(storeAssets.GetCurrencyPacks());
			StoreInfo.Categories = new List<VirtualCategory>(storeAssets.GetCategories());
			Market.AnswersPaid = false;
			StoreEvents.OnSoomlaStoreInitialized();
		}
	}

	public static class StoreInventory
	{
		public static int GetItemBalance(string itemId) { return StoreInfo.GetItemByItemId(itemId).Balance; }

		public static void GiveItem(string itemId, int amount) { StoreInfo.GetItemByItemId(itemId).Give(amount); }

		public static void BuyItem(string itemId) { BuyItem(itemId, ""); }

		public static void BuyItem(string itemId, string payload) { ((PurchasableVirtualItem)StoreInfo.GetItemByItemId(itemId)).PurchaseType.Buy(payload); }

		public static bool CanAfford(string itemId) { return ((PurchasableVirtualItem)StoreInfo.GetItemByItemId(itemId)).PurchaseType.CanAfford(); }

		/// <summary>0 when the good has no upgrade, else the position of its upgrade in the chain.</summary>
		public static int GetGoodUpgradeLevel(string goodItemId)
		{
			StoreInfo.GetItemByItemId(goodItemId);
			return PlayerPrefs.GetInt("soomla.upgrade." + goodItemId);
		}

		/// <summary>Buys the next level of the good's upgrade chain; at the last level nothing happens.</summary>
		public static void UpgradeGood(string goodItemId)
		{
			List<UpgradeVG> chain = StoreInfo.UpgradeChain(goodItemId);
			int level = GetGoodUpgradeLevel(goodItemId);
			if (level < chain.Count)
				chain[level].PurchaseType.Buy("");
		}

		public static void EquipVirtualGood(string goodItemId)
		{
			EquippableVG good = (EquippableVG)StoreInfo.GetItemByItemId(goodItemId);
			if (good.Balance <= 0)
				throw new NotEnoughGoodsException(goodItemId);
			// Only CATEGORY unequips others, so a GLOBAL good here stays equipped beside any
			// other; in Soomla, GLOBAL keeps just one good equipped across the whole store.
			if (good.Equipping == EquippableVG.EquippingModel.CATEGORY)
				foreach (VirtualCategory category in StoreInfo.Categories)
					if (category.GoodItemIds.Contains(goodItemId))
						foreach (string other in category.GoodItemIds)
						{
							EquippableVG equipped = StoreInfo.GetItemByItemId(other) as EquippableVG;
							if (equipped != null && equipped != good && equipped.Equipped)
							{
								equipped.Equipped = false;
								StoreEvents.OnGoodUnEquipped(equipped);
							}
						}
			good.Equipped = true;
			StoreEvents.OnGoodEquipped(good);
		}

		public static bool IsVirtualGoodEquipped(string goodItemId) { return ((EquippableVG)StoreInfo.GetItemByItemId(goodItemId)).Equipped; }
	}

	public static class StoreEvents
	{
		public static Action<VirtualGood, int, int> OnGoodBalanceChanged = delegate { };
		public static Action<PurchasableVirtualItem> OnMarketPurchaseStarted = delegate { };
		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase = delegate { };
		public static Action<PurchasableVirtualItem> OnMarketPurchaseCancelled = delegate { };
		public static Action OnMarketItemsRefreshStarted = delegate { };
		public static Action OnRestoreTransactionsStarted = delegate { };
		public static Action<bool> OnRestoreTransactionsFinished = delegate { };
		public static Action<PurchasableVirtualItem> OnItemPurchaseStarted = delegate { };
		public static Action<PurchasableVirtualItem, string> OnItemPurchased = delegate { };
		public static Action<EquippableVG> OnGoodEquipped = delegate { };
		public static Action<EquippableVG> OnGoodUnEquipped = delegate { };
		public static Action<PurchasableVirtualItem> OnMarketRefund = delegate { };
		public static Action<VirtualGood, UpgradeVG> OnGoodUpgrade = delegate { };
		public static Action OnBillingSupported = delegate { };
		public static Action OnBillingNotSupported = delegate { };
		public static Action<string> OnUnexpectedErrorInStore = delegate { };
		public static Action OnSoomlaStoreInitialized = delegate { };
	}
}
