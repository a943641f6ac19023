using System;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game.Tournament
{
	public class NullFlashTournamentLeaderboardManager : IFlashTournamentLeaderboardManager
	{
		private static NullFlashTournamentLeaderboardManager _instance;

		public NullFlashTournamentLeaderboardManager()
		{
			
		}
		
		// Static instance
		public static NullFlashTournamentLeaderboardManager Instance
		{
			get
			{
				// Lazy creation without locking; the public constructor still allows further
				// instances.
				if (_instance == null)
				{
					_instance = new NullFlashTournamentLeaderboardManager();
				}
				return _instance;
			}
			
		}

		///// <summary>
		///// Gets the user's team id.
		///// </summary>
		///// <value>The user team id.</value>
		public int GetUserTeamId(int bracketId)
		{
			S8Debug.LogMethod();
			return 0;
		}
		///// <summary>
		///// Gets the other team id.
		///// </summary>
		///// <value>The other team id.</value>
		public int GetOtherTeamId(int bracketId)
		{
			S8Debug.LogMethod();
			return 0;
		}
				
		/// <summary>
		/// Gets the leaderboard.
		/// </summary>
		/// <param name="bracketId">Bracket id.</param>
		public IUserFlashTournamentLeaderboardData GetUserLeaderboardData(int bracketId)
		{
			S8Debug.LogMethod();
			// Returns the shared null data object rather than null, so callers can read its
			// members without a null check.
			return NullUserFlashTournamentLeaderboardData.Instance;
		}
		
		
		/// <summary>
		/// Gets the leaderboard entries for a team.
		/// </summary>
		/// <returns>The leaderboard entires by team.</returns>
		/// <param name="teamId">Team Id</param>
		public IList<IUserFlashTournamentLeaderboardData> GetLeaderboardData(int bracketId, int teamId)
		{
			S8Debug.LogMethod();
			// A new empty list on each call, so a caller that adds to it changes nothing shared.
			return new List<IUserFlashTournamentLeaderboardData>();
		}
		
		/// <summary>
		/// Gets the winning team id.
		/// </summary>
		/// <returns>The winning team id.</returns>
		public int GetWinningTeamId(int bracketId)
		{
			S8Debug.LogMethod();
			return 0;
		}
		
		/// <summary>
		/// Gets the total score for team.
		/// </summary>
		/// <returns>The total score for team.</returns>
		/// <param name="teamId">Team identifier.</param>
		public int GetTotalScoreForTeam(int bracketId, int teamId)
		{
			S8Debug.LogMethod();
			return 0;
		}
		
		public void UpdatePlayerRank(int bracketId, int[] scores, int totalCardsPlayed)
		{
			S8Debug.LogMethod();
		}
		
		/// <summary>
		/// Never invokes callback, so anything waiting on it will not continue. Returns false every
		/// time, whatever forceRefresh is.
		/// </summary>
		public bool UpdateLeaderboard(Action callback, bool forceRefresh = false)
		{
			S8Debug.LogMethod();
			return false;
		}
	}
}
