using Belsavel.Core.API;

namespace Belsavel.Core.SocialSignOn
{
	/// <summary>
	/// Social sign-on for the app. Once initialized it watches logins, and tells the game when a
	/// login brings in another player than the one before (a social sign-in switched accounts).
	/// The views that let the player pick a profile answer through SelectUserProfileCallback.
	/// </summary>
	public class SocialSignOnManager : Singleton<SocialSignOnManager>
	{
		public delegate void SelectUserProfileCallback(ISocialUserProfile userProfile);

		public static S8Event OnDidChangeUserFromSocialSignIn = new S8Event();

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
	}
}
