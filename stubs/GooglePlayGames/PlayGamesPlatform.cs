// Stand-in for the Google Play Games plugin (GooglePlayGames.PlayGamesPlatform): a platform that
// never signs in unless a test sets SignInSucceeds. Leaderboard UI and sign-out do nothing.
using System;

namespace GooglePlayGames
{
	using GooglePlayGames.BasicApi;

	public partial class PlayGamesPlatform
	{
		static PlayGamesPlatform _instance;

		/// <summary>What the next sign-in attempt answers (false unless a test sets it).</summary>
		public static bool SignInSucceeds;

		public static PlayGamesPlatform Instance
		{
			get
			{
				if (_instance == null)
					_instance = new PlayGamesPlatform();
				return _instance;
			}
		}

		public static void InitializeInstance(PlayGamesClientConfiguration configuration)
		{
			_instance = new PlayGamesPlatform();
		}

		public static PlayGamesPlatform Activate()
		{
			return Instance;
		}

		public void Authenticate(Action<bool> callback, bool silent)
		{
			if (callback != null)
				callback(SignInSucceeds);
		}

		public void ShowLeaderboardUI(string leaderboardId)
		{
		}

		public void SignOut()
		{
		}
	}
}
