/*
 * Gives the tournament hub its data and carries out its presentation requests. The constructor
 * loads the tournament and user records once through the tournament manager, and most members read
 * those cached records. TournamentRoomData and UserTournamentRoomData instead load fresh copies on
 * every read. Each Present method builds a sub-dialog controller and presents it, returning the
 * controller where the hub must later refresh or dispose it. The same instance also serves as data
 * source and delegate for the header and summary dialogs.
 */
using System;

namespace Belsavel.Game.Tournament
{
	using System.Collections.Generic;
	using Belsavel.Core;
	using Belsavel.UI;

	public class TournamentHubViewControllerData : ITournamentHubViewControllerDataSource, ITournamentHubViewControllerDelegate, ITournamentHubHeaderViewControllerDataSource, ITournamentHubHeaderViewControllerDelegate
	{
		private string _roomName;

		private TournamentId _tournamentId;
		private System.Action _playTournament;

		private bool _isHubViewAnimated;

		private int _currentRoundNumber;

		private ITournamentRoomData _tournamentData;
		private IUserTournamentRoomData _userData;
		private IList<IUserTournamentRewardData> _userRewardData;

		public TournamentHubViewControllerData(TournamentId tournamentId, string roomName, System.Action playTournament, bool isHubViewAnimated, IList<IUserTournamentRewardData> userRewardData)
		{
			_roomName = roomName;

			_tournamentId = tournamentId;
			_playTournament = playTournament;

			_isHubViewAnimated = isHubViewAnimated;

			_userRewardData = userRewardData;

			_tournamentData = TournamentManagerFactory.GetManager().LoadTournamentDataById(_tournamentId);
			_userData = TournamentManagerFactory.GetManager().LoadUserTournamentDataByTournamentId(_tournamentId);

			_currentRoundNumber = 0;
			if (RoundUserDataList != null)
			{
				_currentRoundNumber = RoundUserDataList.Count;
			}
			
			// Animation is switched off when no round has been played. The hub reads the result
			// through IsHubViewAnimated.
			if (_isHubViewAnimated)
			{
				if (_currentRoundNumber > 0)
				{
					_currentRoundNumber = _currentRoundNumber - 1;
				}
				else
				{
					_isHubViewAnimated = false;
				}
			}
		}

		public string TournamentName
		{
			get
			{
				return _roomName;
			}
		}

		public ITournamentRoomData TournamentRoomData
		{
			get
			{
				// Loads a fresh record on each read rather than returning the cached
				// _tournamentData.
				return TournamentManagerFactory.GetManager().LoadTournamentDataById(this.TournamentId);
			}
		}

		public IList<UserTournamentLeaderboardData> GlobalUserTournamentLeaderboardData
		{
			get
			{
				return TournamentLeaderboardManagerLocator.GetManager().GetCurrentLeaderboardForTournamentGroup(_tournamentData.TournamentGroupId, false);
			}
		}

		public UserTournamentLeaderboardData PlayerGlobalUserTournamentLeaderboardData
		{
			get
			{
				return TournamentLeaderboardManagerLocator.GetManager().GetCurrentLeaderboardPlayerData(_tournamentData.TournamentGroupId, false);
			}
		}

		public System.Collections.Generic.List<TournamentRoundUserData> RoundUserDataList
		{
			get
			{
				// Returns the rounds of the user's last match, or null when GetLast gives null.
				// The hub uses the count as the number of rounds played.
				List<TournamentMatchUserData> matchDataList = _userData.MatchData;
				if (matchDataList.GetLast() == null)
				{
					return null;
				}

				return matchDataList.GetLast().RoundData;
			}
		}

		public TournamentId TournamentId
		{
			get
			{
				return _tournamentId;
			}
		}

		public int RoomdId
		{
			get
			{
				return _tournamentData.RoomId;
			}
		}

		public string RoomName
		{
			get
			{
				return _roomName;
			}
		}

		public bool IsHubViewAnimated
		{
			get
			{
				return _isHubViewAnimated;
			}
		}

		public System.Action PlayTournament
		{
			get
			{
				return _playTournament;
			}
		}

		public IUserTournamentRoomData UserTournamentRoomData
		{
			get
			{
				return TournamentManagerFactory.GetManager().LoadUserTournamentDataByTournamentId(this.TournamentId);
			}
		}

		public void PresentPrizeInfo()
		{
			// Shows the payout table built from the tournament's reward schedule.
			TournamentPayoutViewController tournamentPayoutViewController = new TournamentPayoutViewController(_tournamentData.RewardSchedule);
			TournamentPayoutViewController.Present(tournamentPayoutViewController, ViewPresentation.Immediate);
		}

		/// <summary>
		/// Returned as ITournamentHubScoreBar so the hub can refresh, animate and dispose it.
		/// </summary>
		public ITournamentHubScoreBar PresentScoreBar(ViewManager viewManager)
		{
			TournamentHubScoreBarViewController viewController = new TournamentHubScoreBarViewController(viewManager, this);
			TournamentHubScoreBarViewController.Present(viewController);

			return viewController;
		}

		public void PresentGrandPrizeInfo()
		{
			TournamentGrandPrizeInfoViewController.Present(new TournamentGrandPrizeInfoViewController(_tournamentData.GrandPrizeReward, _tournamentId), ViewPresentation.Background);
		}

		/// <summary>
		/// This object is both the header's data source and its delegate. The returned controller
		/// is disposed by the hub.
		/// </summary>
		public IDisposable PresentHeader(ViewManager viewManager)
		{
			TournamentHubHeaderViewController viewController = new TournamentHubHeaderViewController(viewManager, "TournamentInfoContainer", this, this);
			TournamentHubHeaderViewController.Present(viewController);

			return viewController;
		}

		public void PresentSummaryDialog(System.Action replayTournamentAction)
		{
			// The replay action passes through to the summary, and the hub supplies its
			// OnReplayButtonPressed.
			TournamentSummaryViewController summaryController = new TournamentSummaryViewController(this, this, _tournamentId, replayTournamentAction);
			TournamentSummaryViewController.Present(summaryController, ViewPresentation.Background);
		}

		/// <summary>
		/// Presents one reward dialog per entry in the reward list given to the constructor, each
		/// with the room's voice prefix and Background presentation.
		/// </summary>
		public void PresentRewards()
		{
			IRoom room = RoomList.Instance.LoadById(_tournamentData.RoomId);
			for (int i = 0; i < _userRewardData.Count; i++)
			{
				TournamentRewardViewController rewardController = new TournamentRewardViewController(_userRewardData [i], room.VoicePrefix);
				TournamentRewardViewController.Present(rewardController, ViewPresentation.Background);
			}
		}
	}
}
