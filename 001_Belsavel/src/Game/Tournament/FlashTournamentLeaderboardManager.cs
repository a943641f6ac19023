/*
 * Keeps a per-bracket, per-team cache of flash tournament leaderboard rows, plus the local user's
 * own row per bracket. HandleDataUpdated rebuilds both caches from scratch each time a
 * FlashTournamentLeaderboardMessage arrives. UpdateLeaderboard requests fresh data, throttled by
 * the time the last message was handled, and the response comes back through HandleDataUpdated.
 * Between refreshes, UpdatePlayerRank re-ranks the user's row inside its team list in place. The
 * team, winner and score queries all read those same cached lists. The locator hands out the
 * registered manager, or a null-object manager when none has been set.
 */
namespace Belsavel.Game.Tournament
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using Belsavel.Core;
	using Belsavel.Core.API;
	using Belsavel.Game.API;
	using Belsavel.LorreNo;

	/// <summary>
	/// Global access point. GetManager never returns null because it falls back to a null-object
	/// manager, and that fallback stays stored until SetManager replaces it.
	/// </summary>
	public static class FlashTournamentLeaderboardManagerLocator
	{
		private static IFlashTournamentLeaderboardManager _instance = null;

		public static void SetManager(IFlashTournamentLeaderboardManager manager)
		{
			_instance = manager;
		}

		public static IFlashTournamentLeaderboardManager GetManager()
		{
			if (_instance == null)
			{
				_instance = new NullFlashTournamentLeaderboardManager();
			}
			return _instance;
		}
	}

	public class FlashTournamentLeaderboardManager : GameContextModel<FlashTournamentLeaderboardMessage>, IFlashTournamentLeaderboardManager
	{
		private class CallbackWrapper : IAPIRequestObserver
		{
			private Action _callback;

			public CallbackWrapper(Action callback)
			{
				_callback = callback ?? delegate {};
			}

			public void OnAPIRequestSuccess(IAPIRequest request, ResponseMessage response)
			{
				_callback();
			}

			public void OnAPIRequestError(IAPIRequest request, ResponseMessage response)
			{
				_callback();
			}
		}

		private long _lastUpdateTime = 0;
		/// <summary>
		/// Maps bracket id to team id to ranked rows. GetLeaderboardData creates the inner
		/// dictionaries and lists lazily, and each data update drops them all.
		/// </summary>
		private Dictionary<int, Dictionary<int, IList<IUserFlashTournamentLeaderboardData>>> _cachedData = new Dictionary<int, Dictionary<int, IList<IUserFlashTournamentLeaderboardData>>>();
		/// <summary>
		/// Holds the user's own row per bracket. A missing bracket is filled with the null-object
		/// row, so callers never get null.
		/// </summary>
		private Dictionary<int, IUserFlashTournamentLeaderboardData> _userLeaderboardData = new Dictionary<int, IUserFlashTournamentLeaderboardData>();

		public FlashTournamentLeaderboardManager()
		{ }

		public int GetUserTeamId(int bracketId)
		{
			// Any team id below 1 becomes 1 and any above 2 becomes 2, so callers always get one
			// of exactly two teams.
			return UnityEngine.Mathf.Clamp(GetUserLeaderboardData(bracketId).TeamId, 1, 2);
		}

		public int GetOtherTeamId(int bracketId)
		{
			var userTeam = GetUserTeamId(bracketId);
			// Worked through: team 1 gives ((0+1)%2)+1 = 2, and team 2 gives ((1+1)%2)+1 = 1.
			var otherTeam = ((userTeam - 1 + 1) % 2) + 1; // Go back to zero based arrays, add 1 to team, mod 2, finally add back to 1 based array and we have our other team id
			return otherTeam;
		}

		public IUserFlashTournamentLeaderboardData GetUserLeaderboardData(int bracketId)
		{
			if (!_userLeaderboardData.ContainsKey(bracketId))
			{
				// The placeholder is stored as well as returned, so later lookups for this bracket
				// return the same instance until the next data update.
				_userLeaderboardData[bracketId] = NullUserFlashTournamentLeaderboardData.Instance;
			}
			return _userLeaderboardData[bracketId];
		}
		public IList<IUserFlashTournamentLeaderboardData> GetLeaderboardData(int bracketId, int teamId)
		{
			if (!_cachedData.ContainsKey(bracketId))
			{
				_cachedData[bracketId] = new Dictionary<int, IList<IUserFlashTournamentLeaderboardData>>();
			}

			if (!_cachedData[bracketId].ContainsKey(teamId))
			{
				_cachedData[bracketId][teamId] = new List<IUserFlashTournamentLeaderboardData>();
			}
			// Returns the live cached list, so ranked updates made on the result change the cache
			// itself.
			return _cachedData[bracketId][teamId];
		}

		public int GetWinningTeamId(int bracketId)
		{
			var userTeam = GetUserTeamId(bracketId);
			var otherTeam = GetOtherTeamId(bracketId);
			var scorePlayerTeam = GetTotalScoreForTeam(bracketId, userTeam);
			var scoreOtherTeam = GetTotalScoreForTeam(bracketId, otherTeam);
			// A tie counts as a win for the user's team.
			return (scorePlayerTeam >= scoreOtherTeam) ? userTeam : otherTeam;
		}

		public int GetTotalScoreForTeam(int bracketId, int teamId)
		{
			return GetLeaderboardData(bracketId, teamId).Sum((data) => data.Score);
		}

		public void UpdatePlayerRank(int bracketId, int[] scores, int totalCardsPlayed)
		{
			var userTeamId = GetUserTeamId(bracketId);
			var userLeaderboardData = GetUserLeaderboardData(bracketId);
			// When UpdateMatchData reports false, the user's row is not re-ranked in its team
			// list.
			if(!userLeaderboardData.UpdateMatchData(scores, totalCardsPlayed))
			{
				return;
			}

			var leaderboardData = GetLeaderboardData(bracketId, userTeamId);
			leaderboardData.UpdateRankedEntry<IUserFlashTournamentLeaderboardData>(userLeaderboardData);
		}

		public bool UpdateLeaderboard(Action callback, bool forceRefresh = false)
		{
			// Skips the request while the last handled data is younger than the configured buffer
			// time, unless forceRefresh is set. The timestamp only moves when a response is
			// handled, so a failed request does not delay the next attempt.
			if (_lastUpdateTime + GameContextModel<AppConstantsMessage, AppConstants>.Instance.TournamentLeaderboardsUpdateBufferTime > TimeUtils.Now && !forceRefresh)
			{
				return false;
			}

			var request = new GetFlashTournamentLeaderboardMessage();
			// The wrapper runs the callback on both success and error, and a null callback becomes
			// a no-op.
			return GetFlashTournamentLeaderboardApiRequestHandler.MakeRequest(request, new CallbackWrapper(callback));
		}

		protected override void HandleDataUpdated(FlashTournamentLeaderboardMessage data)
		{
			var leaderboardMessage = data;
			if (leaderboardMessage == null)
			{
				return;
			}

			// Both caches are cleared before refilling, so brackets and teams absent from this
			// message disappear, even when leaderboardInfo is null.
			_userLeaderboardData.Clear();
			_cachedData.Clear();

			_lastUpdateTime = TimeUtils.Now;

			// set cached data
			if (leaderboardMessage.leaderboardInfo != null)
			{
				for (var i = 0; i < leaderboardMessage.leaderboardInfo.Count; ++i)
				{
					var row = new UserFlashTournamentLeaderboardData(leaderboardMessage.leaderboardInfo[i]);
					GetLeaderboardData(row.BracketId, row.TeamId).UpdateRankedEntry<IUserFlashTournamentLeaderboardData>(row);
				}
			}

			if (leaderboardMessage.userLeaderboardInfo != null)
			{
				var userRow = new UserFlashTournamentLeaderboardData(leaderboardMessage.userLeaderboardInfo);
				_userLeaderboardData[userRow.BracketId] = userRow;
				// The user row goes into the per-bracket lookup and also into its team's ranked
				// list, so team totals include the user.
				GetLeaderboardData(userRow.BracketId, userRow.TeamId).UpdateRankedEntry<IUserFlashTournamentLeaderboardData>(userRow);
			}
		}
	}
}
