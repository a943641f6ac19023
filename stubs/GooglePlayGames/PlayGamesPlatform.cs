// Stand-in for the Google Play Games plugin (GooglePlayGames.PlayGamesPlatform): the social platform
// that Activate makes Social.Active. It never signs in unless a test or the host sets SignInSucceeds;
// a sign-in that succeeds signs its local user (Social.localUser) in as PlayerId, and sign-out signs
// it out. Leaderboard UI does nothing; scores and achievements go nowhere.
using System;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	using GooglePlayGames.BasicApi;

	public partial class PlayGamesPlatform : ISocialPlatform
	{
		static PlayGamesPlatform _instance;
		readonly PlayGamesLocalUser _localUser = new PlayGamesLocalUser();

		/// <summary>What the next sign-in attempt answers (false unless a test or the host sets it).</summary>
		public static bool SignInSucceeds;

		/// <summary>The Google Play Games id (and name) of the player a sign-in signs in.</summary>
		public static string PlayerId = "g-player";
		public static string PlayerName = "Player";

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
			UnityEngine.Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser
		{
			get { return _localUser; }
		}

		public void Authenticate(Action<bool> callback, bool silent)
		{
			if (SignInSucceeds)
			{
				_localUser.id = PlayerId;
				_localUser.userName = PlayerName;
				_localUser.authenticated = true;
			}
			if (callback != null)
				callback(SignInSucceeds);
		}

		public void ShowLeaderboardUI(string leaderboardId)
		{
		}

		public void SignOut()
		{
			_localUser.id = _localUser.userName = "";
			_localUser.authenticated = false;
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (callback != null)
				callback(_localUser.authenticated);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (callback != null)
				callback(_localUser.authenticated);
		}

		public void ShowAchievementsUI()
		{
		}

		sealed class PlayGamesLocalUser : ILocalUser
		{
			public string userName { get; set; } = "";
			public string id { get; set; } = "";
			public bool authenticated { get; set; }
		}
	}
}
