/*
 * Bootstraps Soomla's store and profile modules and turns some of their events into on-screen
 * messages. Start attaches every handler first and then initializes Profile and Store, the latter
 * with WeaponAssets, so that events raised during initialization reach the handlers. Most handlers
 * are empty. The ones for a completed or cancelled market purchase, unsupported billing, store
 * errors, and failed or cancelled login, logout, invite, contact and social actions look up the
 * GUIController on GeneralScripts and call showMsg.
 */
using System.Collections.Generic;

using Soomla.Store;
using Soomla.Profile;
using Soomla;

using UnityEngine;

public class ShopStart : MonoBehaviour 
{
	/// <summary>
	/// Reassigned in each handler right before use instead of cached, so it always refers to the
	/// GUIController that exists when the event fires.
	/// </summary>
	GUIController _gc;
	void Start () 
	{
		VungleAndroid.init("VUNGLE_APP_ID_PLACEHOLDER");

		// Store handlers are attached before SoomlaStore.Initialize so that
		// OnSoomlaStoreInitialized and the billing-support events fired during setup are not
		// missed.
		StoreEvents.OnGoodBalanceChanged += onGoodBalanceChanged;
		StoreEvents.OnMarketPurchaseStarted += onMarketPurchaseStarted;
		StoreEvents.OnMarketPurchase += onMarketPurchase;
		StoreEvents.OnMarketPurchaseCancelled += onMarketPurchaseCancelled;
		StoreEvents.OnMarketItemsRefreshStarted += onMarketItemsRefreshStarted;
		StoreEvents.OnRestoreTransactionsStarted += onRestoreTransactionsStarted;
		StoreEvents.OnRestoreTransactionsFinished += onRestoreTransactionsFinished;
		StoreEvents.OnItemPurchaseStarted += onItemPurchaseStarted;
		StoreEvents.OnItemPurchased += onItemPurchased;
		StoreEvents.OnGoodEquipped += onGoodEquipped;
		StoreEvents.OnGoodUnEquipped += onGoodUnequipped;
		StoreEvents.OnMarketRefund += onMarketRefund;
		StoreEvents.OnGoodUpgrade += onGoodUpgrade;
		StoreEvents.OnBillingSupported += onBillingSupported;
		StoreEvents.OnBillingNotSupported += onBillingNotSupported;
		StoreEvents.OnUnexpectedErrorInStore += onUnexpectedErrorInStore;
		StoreEvents.OnSoomlaStoreInitialized += onSoomlaStoreInitialized;

		// Profile handlers are attached the same way, ahead of SoomlaProfile.Initialize.
		ProfileEvents.OnSoomlaProfileInitialized += onSoomlaProfileInitialized;
		ProfileEvents.OnUserRatingEvent += onUserRatingEvent;
		ProfileEvents.OnLoginFinished += onLoginFinished;
		ProfileEvents.OnLogoutFinished += onLogoutFinished;
		ProfileEvents.OnUserProfileUpdated += onUserProfileUpdated;
		ProfileEvents.OnLoginCancelled += onLoginCancelled;
		ProfileEvents.OnLoginStarted += onLoginStarted;
		ProfileEvents.OnLoginFailed += onLoginFailed;
		ProfileEvents.OnLogoutStarted += onLogoutStarted;
		ProfileEvents.OnLogoutFailed += onLogoutFailed;
		ProfileEvents.OnSocialActionStarted += onSocialActionStarted;
		ProfileEvents.OnSocialActionFinished += onSocialActionFinished;
		ProfileEvents.OnSocialActionCancelled += onSocialActionCancelled;
		ProfileEvents.OnSocialActionFailed += onSocialActionFailed;
		ProfileEvents.OnGetContactsStarted += onGetContactsStarted;
		ProfileEvents.OnGetContactsFinished += onGetContactsFinished;
		ProfileEvents.OnGetContactsFailed += onGetContactsFailed;
		ProfileEvents.OnInviteStarted += onInviteStarted;
		ProfileEvents.OnInviteFinished += onInviteFinished;
		ProfileEvents.OnInviteCancelled += onInviteCancelled;
		ProfileEvents.OnInviteFailed += onInviteFailed;

		// Initializing SOOMLA's Profile module
		SoomlaProfile.Initialize();

		// Initializing SOOMLA's Store module
		SoomlaStore.Initialize(new WeaponAssets());



	}
	public void onGoodBalanceChanged(VirtualGood good, int balance, int amountAdded) 
	{
	
	}

	public void onMarketPurchaseStarted(PurchasableVirtualItem pvi) {
	}
	/// <summary>
	/// Shows a success message; nothing else in this class reacts to the purchase.
	/// </summary>
	public void onMarketPurchase(PurchasableVirtualItem pvi, string payload, Dictionary<string, string> extra) {
		_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
		_gc.showMsg("Purchase Successfull.!!");
	}
	
	/// <summary>
	/// Uses the same lookup-then-show pattern as onMarketPurchase, with cancellation text instead.
	/// </summary>
	public void onMarketPurchaseCancelled(PurchasableVirtualItem pvi) {
		_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
		_gc.showMsg("Purchase Cancelled.!!");
		
	}
	
	public void onMarketRefund(PurchasableVirtualItem pvi) {
	}
	
	public void onMarketItemsRefreshStarted() {
	}
	
	public void onRestoreTransactionsStarted() {
	}
	
	public void onRestoreTransactionsFinished(bool success) {
	}
	
	public void onItemPurchaseStarted(PurchasableVirtualItem pvi) {
	}
	
	public void onItemPurchased(PurchasableVirtualItem pvi, string payload) {
	}
	
	public void onGoodEquipped(EquippableVG good) {
		
	}
	
	public void onGoodUnequipped(EquippableVG good) {
	}
	
	public void onGoodUpgrade(VirtualGood good, UpgradeVG currentUpgrade) {
	}
	
	public void onBillingSupported() {
		
	}
	
	/// <summary>
	/// Tells the player that the store reported billing as unsupported.
	/// </summary>
	public void onBillingNotSupported() {
		_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
		_gc.showMsg("ERROR.!! Billing Not Supported.");
	}
	
	/// <summary>
	/// The store's message follows the prefix with no space, so a message "timeout" appears as
	/// "ERROR.!!timeout".
	/// </summary>
	public void onUnexpectedErrorInStore(string message) {
		_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
		_gc.showMsg("ERROR.!!"+ message);
	}
	
	/// <summary>
	/// Runs once the store is ready. If at least one currency is defined, it logs the first
	/// currency's balance. If that item is missing from the inventory, the exception message is
	/// logged and also shown to the player. With no currencies defined, nothing happens.
	/// </summary>
	public void onSoomlaStoreInitialized() {
		if (StoreInfo.Currencies.Count > 0) {
			try {
				SoomlaUtils.LogDebug("SOOMLA ExampleEventHandler","Currency balance:" + 
				                     StoreInventory.GetItemBalance(StoreInfo.Currencies[0].ItemId));
				
			} catch(VirtualItemNotFoundException ex) {
				SoomlaUtils.LogError("SOOMLA ExampleEventHandler", ex.Message);
				_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
				_gc.showMsg(ex.Message);
			}
		}
	}
	
	public void onSoomlaProfileInitialized() {
	}
	
	public void onUserRatingEvent() {
	}
	
	/// <summary>
	/// Empty because login state is polled instead, through SoomlaProfile.IsLoggedIn in the options
	/// and mission-complete Update loops.
	/// </summary>
	public void onLoginFinished(UserProfile userProfileJson, bool autoLogin, string payload) {
	}
	
	public void onLogoutFinished(Provider provider) {
	}
	
	/// <summary>
	/// Invite, contact, social-action, login and logout failures all show the prefix "ERROR.!! "
	/// followed by the provider's message.
	/// </summary>
	public void onInviteFailed(Provider provider, string message, string payload) {
		_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
		_gc.showMsg("ERROR.!! " + message);
	}
	
	public void onInviteCancelled(Provider provider, string payload) {
		_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
		_gc.showMsg("Inivite Cancelled");
	}
	
	public void onInviteFinished(Provider provider, string requestId, List<string> invitedIds, string payload) {
	}
	
	public void onInviteStarted(Provider provider, string payload) {
	}
	
	/// <summary>
	/// fromStart and payload are ignored; only the message reaches the player.
	/// </summary>
	public void onGetContactsFailed(Provider provider, string message, bool fromStart, string payload) {
		
		_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
		_gc.showMsg("ERROR.!! " + message);
	}
	
	public void onGetContactsFinished(Provider provider, SocialPageData<UserProfile> userProfiles, string payload) {
	}
	
	public void onGetContactsStarted(Provider provider, bool fromStart, string payload) {
	}
	
	public void onSocialActionFailed(Provider provider, SocialActionType action, string message, string payload) {
		_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
		_gc.showMsg("ERROR.!! " + message);
	}
	
	/// <summary>
	/// The cancellation handlers show fixed text and ignore the provider, action and payload.
	/// </summary>
	public void onSocialActionCancelled(Provider provider, SocialActionType action, string payload) {
		_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
		_gc.showMsg("Cancelled.!!");
	}
	
	/// <summary>
	/// Empty, so a successful story post from postStory produces no message here.
	/// </summary>
	public void onSocialActionFinished(Provider provider, SocialActionType action, string payload) {
	}
	
	public void onSocialActionStarted(Provider provider, SocialActionType action, string payload) {
	}
	
	public void onLogoutFailed(Provider provider, string message) {
		_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
		_gc.showMsg("ERROR.!! " + message);
	}
	
	public void onLogoutStarted(Provider provider) {
	}
	
	public void onLoginFailed(Provider provider, string message, bool autoLogin, string payload) {
		_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
		_gc.showMsg("ERROR.!! " + message);
	}
	
	public void onLoginCancelled(Provider provider, bool autoLogin, string payload) {
		_gc = GameObject.Find("GeneralScripts").GetComponent<GUIController>();
		_gc.showMsg("Login Cancelled.!!");
	}
	
	public void onLoginStarted(Provider provider, bool autoLogin, string payload) {
	}
	
	public void onUserProfileUpdated(Soomla.Profile.UserProfile userProfileJson) {
	}
	/// <summary>
	/// Nothing runs per frame; all work in this class is driven by events.
	/// </summary>
	void Update () 
	{
	
	}
}
