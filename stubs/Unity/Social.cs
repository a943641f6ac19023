// Stand-in for UnityEngine.Social and UnityEngine.SocialPlatforms (the Unity engine): the active
// social platform; by default a local one whose user is not signed in.
using System;

namespace UnityEngine.SocialPlatforms
{
	public partial interface IUserProfile
	{
		string userName { get; }
		string id { get; }
	}

	public partial interface ILocalUser : IUserProfile
	{
		bool authenticated { get; }
	}

	public partial interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ReportScore(long score, string board, Action<bool> callback);
		void ShowAchievementsUI();
	}

	/// <summary>The platform Social starts with: nothing is signed in and reports fail.</summary>
	public partial class Local : ISocialPlatform
	{
		readonly LocalUser _user = new LocalUser();

		public ILocalUser localUser
		{
			get { return _user; }
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (callback != null)
				callback(false);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (callback != null)
				callback(false);
		}

		public void ShowAchievementsUI()
		{
		}

		sealed class LocalUser : ILocalUser
		{
			public string userName { get { return ""; } }
			public string id { get { return ""; } }
			/// <summary>
			/// The local user always reports authenticated as false, and this stub's ILocalUser has
			/// no Authenticate method, so nothing can sign the user in. In Unity,
			/// ILocalUser.Authenticate tries to sign the user in.
			/// </summary>
			public bool authenticated { get { return false; } }
		}
	}
}

namespace UnityEngine
{
	using UnityEngine.SocialPlatforms;

	public static partial class Social
	{
		static ISocialPlatform _active;

		public static ISocialPlatform Active
		{
			get { return _active ?? (_active = new Local()); }
			set { _active = value; }
		}

		public static ILocalUser localUser
		{
			get { return Active.localUser; }
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Active.ReportProgress(achievementID, progress, callback);
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Active.ReportScore(score, board, callback);
		}

		public static void ShowAchievementsUI()
		{
			Active.ShowAchievementsUI();
		}
	}
}
