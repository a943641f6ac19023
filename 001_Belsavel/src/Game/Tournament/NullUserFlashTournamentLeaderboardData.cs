/*
 * Stands in as an empty leaderboard entry. Every property and UpdateMatchData logs the call via
 * S8Debug.LogMethod, then returns zero, false, null or a new empty list. Instance creates one
 * shared object lazily.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game.Tournament
{
	public class NullUserFlashTournamentLeaderboardData : IUserFlashTournamentLeaderboardData, IRankedData
	{
		private static NullUserFlashTournamentLeaderboardData _instance;

		public NullUserFlashTournamentLeaderboardData()
		{
			
		}
		
		// Static instance
		public static NullUserFlashTournamentLeaderboardData Instance
		{
			// The null check and assignment are not synchronized.
			get
			{
				if (_instance == null)
				{
					_instance = new NullUserFlashTournamentLeaderboardData();
				}
				return _instance;
			}
			
		}
		
		// IRankedData
		int IRankedData.Id { get{ S8Debug.LogMethod(); return 0; } }
		
		public int Score { get{ S8Debug.LogMethod(); return 0; } }
		
		/// <summary>
		/// The setter drops the value, so Rank still reads 0 after assignment.
		/// </summary>
		public int Rank { get{ S8Debug.LogMethod(); return 0; } set{ S8Debug.LogMethod(); } }
		
		// IUserFlashTournamentLeaderboardData
		public int BracketId { get{ S8Debug.LogMethod(); return 0; } }

		public int TeamId { get{ S8Debug.LogMethod(); return 0; } }

		public int UserLevel { get{ S8Debug.LogMethod(); return 0; } }

		public int IndividualRewardScheduleId { get{ S8Debug.LogMethod(); return 0; } }
		
		/// <summary>
		/// A new empty list is built on each read, so changes a caller makes to it are never kept.
		/// </summary>
		public List<int> RoundScores { get{ S8Debug.LogMethod(); return new List<int>(); } }

		public bool IsPlayer{ get{ S8Debug.LogMethod(); return false; } }

		public int EventId{ get{ S8Debug.LogMethod(); return 0; } }

		/// <summary>
		/// Null, not an empty string, so callers must check for it.
		/// </summary>
		public string UserName{ get{ S8Debug.LogMethod(); return null; } }
		
		public string FbUserId{ get{ S8Debug.LogMethod(); return null; } }

		public bool HasPlayed{ get{ S8Debug.LogMethod(); return false; } }

		public int CardsPlayed{ get{ S8Debug.LogMethod(); return 0; } }

		public int RewardState{ get{ S8Debug.LogMethod(); return 0; } }

		public int UserId{ get{ S8Debug.LogMethod(); return 0; } }

		
		public int? GetRoundScore(int round)
		{
			return null;
		}
		
		public bool UpdateMatchData(int[] scores, int totalCardsPlayed)
		{
			S8Debug.LogMethod();
			// False reports that nothing was stored.
			return false;
		}
	}
}
