// Stand-in for the Soomla Profile library, a social sign-in service: a plain stand-in with no network.
// Login signs in at once (started, then finished) and gives its reward; Logout signs out. Like,
// Invite and UpdateStory give their rewards and raise their events while logged in; when not logged
// in they raise the matching failed event with a message and give nothing. MultiShare only logs.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Profile
{
	public enum Provider { FACEBOOK }

	public enum SocialActionType { UPDATE_STORY, LIKE }

	public class UserProfile
	{
		public Provider Provider;
		public string ProfileId;

		public UserProfile(Provider provider, string profileId)
		{
			Provider = provider;
			ProfileId = profileId;
		}
	}

	/// <summary>One page of a contacts list; the stand-in never fetches contacts.</summary>
	public class SocialPageData<T> { }

	public static class SoomlaProfile
	{
		static readonly HashSet<Provider> loggedIn = new HashSet<Provider>();

		/// <summary>Starts a session in which no provider is logged in.</summary>
		public static void Initialize()
		{
			loggedIn.Clear();
			ProfileEvents.OnSoomlaProfileInitialized();
		}

		public static bool IsLoggedIn(Provider provider) { return loggedIn.Contains(provider); }

		public static void Login(Provider provider, string payload, Reward reward)
		{
			ProfileEvents.OnLoginStarted(provider, false, payload);
			loggedIn.Add(provider);
			// The login ends at once, with the profile id player and no dialog; Soomla's Login
			// opens the provider's sign-in and finishes later through these events.
			ProfileEvents.OnLoginFinished(new UserProfile(provider, "player"), false, payload);
			if (reward != null)
				reward.Give();
		}

		public static void Logout(Provider provider)
		{
			ProfileEvents.OnLogoutStarted(provider);
			loggedIn.Remove(provider);
			ProfileEvents.OnLogoutFinished(provider);
		}

		public static void Like(Provider provider, string pageId, Reward reward)
		{
			// pageId is dropped and no page opens; Soomla's Like opens the given page.
			SocialAction(provider, SocialActionType.LIKE, "", reward);
		}

		public static void UpdateStory(Provider provider, string message, string name, string caption, string description, string link, string pictureUrl, string payload, Reward reward)
		{
			// The story's message, link, picture and captions are ignored and nothing is posted;
			// Soomla posts them to the provider.
			SocialAction(provider, SocialActionType.UPDATE_STORY, payload, reward);
		}

		static void SocialAction(Provider provider, SocialActionType action, string payload, Reward reward)
		{
			if (!IsLoggedIn(provider))
			{
				ProfileEvents.OnSocialActionFailed(provider, action, "Not logged in to " + provider, payload);
				return;
			}
			ProfileEvents.OnSocialActionStarted(provider, action, payload);
			ProfileEvents.OnSocialActionFinished(provider, action, payload);
			if (reward != null)
				reward.Give();
		}

		public static void Invite(Provider provider, string inviteMessage, string dialogTitle, string payload, Reward reward)
		{
			if (!IsLoggedIn(provider))
			{
				ProfileEvents.OnInviteFailed(provider, "Not logged in to " + provider, payload);
				return;
			}
			ProfileEvents.OnInviteStarted(provider, payload);
			// No invite dialog shows, and the invited list is always empty; Soomla lets the player
			// pick friends and reports their ids.
			ProfileEvents.OnInviteFinished(provider, "invite", new List<string>(), payload);
			if (reward != null)
				reward.Give();
		}

		public static void MultiShare(string text) { Debug.Log("Share: " + text); }
	}

	public static class ProfileEvents
	{
		public static Action OnSoomlaProfileInitialized = delegate { };
		public static Action OnUserRatingEvent = delegate { };
		public static Action<UserProfile, bool, string> OnLoginFinished = delegate { };
		public static Action<Provider> OnLogoutFinished = delegate { };
		public static Action<UserProfile> OnUserProfileUpdated = delegate { };
		public static Action<Provider, bool, string> OnLoginCancelled = delegate { };
		public static Action<Provider, bool, string> OnLoginStarted = delegate { };
		public static Action<Provider, string, bool, string> OnLoginFailed = delegate { };
		public static Action<Provider> OnLogoutStarted = delegate { };
		public static Action<Provider, string> OnLogoutFailed = delegate { };
		public static Action<Provider, SocialActionType, string> OnSocialActionStarted = delegate { };
		public static Action<Provider, SocialActionType, string> OnSocialActionFinished = delegate { };
		public static Action<Provider, SocialActionType, string> OnSocialActionCancelled = delegate { };
		public static Action<Provider, SocialActionType, string, string> OnSocialActionFailed = delegate { };
		public static Action<Provider, bool, string> OnGetContactsStarted = delegate { };
		public static Action<Provider, SocialPageData<UserProfile>, string> OnGetContactsFinished = delegate { };
		public static Action<Provider, string, bool, string> OnGetContactsFailed = delegate { };
		public static Action<Provider, string> OnInviteStarted = delegate { };
		public static Action<Provider, string, List<string>, string> OnInviteFinished = delegate { };
		public static Action<Provider, string> OnInviteCancelled = delegate { };
		public static Action<Provider, string, string> OnInviteFailed = delegate { };
	}
}
