using System;
using System.Collections.Generic;
using Belsavel.Core.API;
using UnityEngine;

namespace Belsavel.Core.SocialSignOn
{
	/// <summary>
	/// Social sign-on for the app. Once initialized it watches logins, and tells the game when a
	/// login brings in another player than the one before (a social sign-in switched accounts).
	/// The views that let the player pick a profile answer through SelectUserProfileCallback.
	/// Per network it keeps the id the game account is signed in with, and the network id the
	/// player signed out of, so that this id does not sign in again by itself (both in PlayerPrefs).
	/// </summary>
	public class SocialSignOnManager : Singleton<SocialSignOnManager>
	{
		public delegate void SelectUserProfileCallback(ISocialUserProfile userProfile);

		public delegate void SocialSignOutAttemptCallback();

		public static S8Event OnDidChangeUserFromSocialSignIn = new S8Event();

		const string kSocialIdKeyPrefix = "SocialSignOn.SocialId.";
		const string kDisabledIdKeyPrefix = "SocialSignOn.DisabledId.";

		bool _initialized;
		int _lastUserId;

		public void Initialize()
		{
			if (_initialized)
				return;
			_initialized = true;
			LoginController.OnLoginSuccess += HandleLoginSuccess;
		}

		protected override void OnDestroy()
		{
			LoginController.OnLoginSuccess -= HandleLoginSuccess;
			base.OnDestroy();
		}

		public string GetSocialId(string network)
		{
			return PlayerPrefs.GetString(kSocialIdKeyPrefix + network, string.Empty);
		}

		/// <summary>
		/// True when the player signed out of this network id: it then signs in only once enabled.
		/// </summary>
		public bool IsSocialSignOnDisabled(string network, string networkId)
		{
			string disabledId = PlayerPrefs.GetString(kDisabledIdKeyPrefix + network, string.Empty);
			return !string.IsNullOrEmpty(disabledId) && disabledId == networkId;
		}

		public void EnableSocialSignOn(string network)
		{
			PlayerPrefs.DeleteKey(kDisabledIdKeyPrefix + network);
		}

		/// <summary>
		/// Signs the game account in with the network id; the callback gets success, the answer and
		/// whether the player cancelled (never, as no dialog is shown here).
		/// </summary>
		public void SignInToNetwork(string network, string networkId, Action<bool, ResponseMessage, bool> callback)
		{
			StormAPI.Instance.PerformRequest(new SocialSignInMessage(), new RequestCallback(
				response =>
				{
					PlayerPrefs.SetString(kSocialIdKeyPrefix + network, networkId);
					EnableSocialSignOn(network);
					callback(true, response, false);
				},
				response => callback(false, response, false)));
		}

		/// <summary>
		/// Tells the server the player means to sign out; the sign-out itself follows in the
		/// callback, which runs whatever the answer.
		/// </summary>
		public void SocialSignOutAttemptForNetwork(string network, SocialSignOutAttemptCallback callback)
		{
			StormAPI.Instance.PerformRequest(new SocialSignOutAttemptRequestMessage(), new RequestCallback(
				response => callback(),
				response => callback()));
		}

		/// <summary>
		/// Signs the game account out of the network; that network id then no longer signs in by
		/// itself.
		/// </summary>
		public void SignOutOfNetwork(string network, Action<bool, ResponseMessage> callback)
		{
			StormAPI.Instance.PerformRequest(new SocialSignOutMessage(), new RequestCallback(
				response =>
				{
					string socialId = GetSocialId(network);
					if (!string.IsNullOrEmpty(socialId))
						PlayerPrefs.SetString(kDisabledIdKeyPrefix + network, socialId);
					PlayerPrefs.DeleteKey(kSocialIdKeyPrefix + network);
					callback(true, response);
				},
				response => callback(false, response)));
		}

		void HandleLoginSuccess(IAPIRequest request, ResponseMessage response)
		{
			if (!UserInfo.IsAvailable())
				return;
			int userId = UserInfo.Instance.Id;
			bool changed = _lastUserId > 0 && userId > 0 && userId != _lastUserId;
			if (userId > 0)
				_lastUserId = userId;
			if (changed)
				OnDidChangeUserFromSocialSignIn.Invoke();
		}

		class RequestCallback : IAPIRequestObserver
		{
			readonly Action<ResponseMessage> _onSuccess;
			readonly Action<ResponseMessage> _onError;

			public RequestCallback(Action<ResponseMessage> onSuccess, Action<ResponseMessage> onError)
			{
				_onSuccess = onSuccess;
				_onError = onError;
			}

			public void OnAPIRequestSuccess(IAPIRequest request, ResponseMessage response)
			{
				_onSuccess(response);
			}

			public void OnAPIRequestError(IAPIRequest request, ResponseMessage response)
			{
				_onError(response);
			}
		}
	}
}
