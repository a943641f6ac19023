using System;
using System.Collections.Generic;
using Facebook.Unity;

namespace Belsavel.Social
{
	/// <summary>
	/// The game's side of Facebook: login and logout through the SDK, the player's id and profile,
	/// and static events for the views that follow the login state. After a login the player's
	/// name is asked from the Graph API; until it arrives the profile has an empty name.
	/// </summary>
	public class FacebookManager
	{
		public const string kLoginFailedAppStringKey = "FACEBOOK:LOGIN_FAILED";
		public const string kLogoutFailedAppStringKey = "FACEBOOK:LOGOUT_FAILED";

		private static readonly string[] kReadPermissions = { "public_profile", "user_friends" };

		private static FacebookManager _instance;

		public static event Action OnLoginSuccess;
		/// <summary>Args: the app-strings key of the message, and whether the player cancelled.</summary>
		public static event Action<string, bool> OnLoginFailure;
		public static event Action OnLogoutSuccess;
		public static event Action<string> OnLogoutFailure;

		/// <summary>
		/// Set by AppFacebookHandler: this app shows no login dialog of its own, its views react to
		/// the events instead.
		/// </summary>
		public bool disableLoginSuccessDialog;
		public bool disableLoginFailureDialog;

		private FBUserProfile _myProfile;
		private bool _loginInProgress;

		public static FacebookManager Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new FacebookManager();
				}
				return _instance;
			}
		}

		public bool IsConnected()
		{
			return FB.IsLoggedIn;
		}

		public string GetMyUserId()
		{
			AccessToken token = AccessToken.CurrentAccessToken;
			return FB.IsLoggedIn && token != null ? token.UserId : string.Empty;
		}

		public IFBUserProfile GetMyProfile()
		{
			string userId = GetMyUserId();
			if (_myProfile == null || _myProfile.Fbuid != userId)
			{
				_myProfile = new FBUserProfile(userId, string.Empty);
			}
			return _myProfile;
		}

		/// <summary>
		/// A login while one is under way, or while connected, is ignored.
		/// </summary>
		public void Login()
		{
			if (_loginInProgress || IsConnected())
			{
				return;
			}
			_loginInProgress = true;
			if (!FB.IsInitialized)
			{
				FB.Init(() => FB.LogInWithReadPermissions(kReadPermissions, HandleLoginResult));
			}
			else
			{
				FB.LogInWithReadPermissions(kReadPermissions, HandleLoginResult);
			}
		}

		/// <summary>
		/// A silent logout raises no event. Logging out while not connected is a failure.
		/// </summary>
		public void Logout(bool silent)
		{
			if (!IsConnected())
			{
				if (!silent && OnLogoutFailure != null)
				{
					OnLogoutFailure(kLogoutFailedAppStringKey);
				}
				return;
			}
			FB.LogOut();
			_myProfile = null;
			if (!silent && OnLogoutSuccess != null)
			{
				OnLogoutSuccess();
			}
		}

		private void HandleLoginResult(ILoginResult result)
		{
			_loginInProgress = false;
			if (result == null || result.Cancelled || !string.IsNullOrEmpty(result.Error) || !IsConnected())
			{
				if (OnLoginFailure != null)
				{
					OnLoginFailure(kLoginFailedAppStringKey, result != null && result.Cancelled);
				}
				return;
			}
			string userId = GetMyUserId();
			_myProfile = new FBUserProfile(userId, string.Empty);
			FB.API("/me?fields=name", HttpMethod.GET, graphResult => HandleProfileResult(userId, graphResult));
			if (OnLoginSuccess != null)
			{
				OnLoginSuccess();
			}
		}

		private void HandleProfileResult(string userId, IGraphResult result)
		{
			object name;
			if (result == null || !string.IsNullOrEmpty(result.Error) || result.ResultDictionary == null
				|| !result.ResultDictionary.TryGetValue("name", out name) || userId != GetMyUserId())
			{
				return;
			}
			_myProfile = new FBUserProfile(userId, name as string ?? string.Empty);
		}
	}
}
