/*
 * Backs the flash tournament hub. One object acts as the data source and delegate both for the hub
 * and for the header controller, so it passes itself to the header and summary controllers it
 * creates. The constructor caches the room and user records from the tournament manager and
 * settles the animation flag. Later reads mix those cached records with fresh loads. The Present
 * methods build and show the score bar, payout, header and summary controllers, and return the
 * score bar and header to the caller, which owns their lifetime.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game.Tournament
{
	public class FlashTournamentHubViewControllerData : ITournamentHubViewControllerDataSource, ITournamentHubViewControllerDelegate, ITournamentHubHeaderViewControllerDataSource, ITournamentHubHeaderViewControllerDelegate
	{
		string _roomName;
		TournamentId _tournamentId;
		Action _playTournament;
		bool _isHubViewAnimated;
		int _currentRoundNumber;
		ITournamentRoomData _tournamentData;
		IUserTournamentRoomData _userData;

		string _tournamentNameColor;
		string _tournamentName;
		Action _showRewardsCallback;

		public FlashTournamentHubViewControllerData (TournamentId tournamentId, string roomName, System.Action playTournament, bool isHubViewAnimated, string tournamentName, string tournamentNameColor, Action showRewardsCallback)
		{
			_roomName = roomName;
			_tournamentId = tournamentId;
			_playTournament = playTournament;
			_isHubViewAnimated = isHubViewAnimated;
			_tournamentNameColor = tournamentNameColor;
			_tournamentName = tournamentName;
			_showRewardsCallback = showRewardsCallback;

			// Both records are loaded once here. RoomdId, the payout views and the leaderboard
			// lookups read these cached copies, while UserTournamentRoomData and
			// TournamentRoomData load again on each get.
			_tournamentData = TournamentManagerFactory.GetManager ().LoadTournamentDataById (_tournamentId);
			_userData = TournamentManagerFactory.GetManager ().LoadUserTournamentDataByTournamentId (_tournamentId);

			// This must follow the user record load, because RoundUserDataList reads
			// _userData.MatchData. The count is the number of rounds in the newest match, or 0
			// when there is no newest entry.
			_currentRoundNumber = 0;
			if (RoundUserDataList != null) {
				_currentRoundNumber = RoundUserDataList.Count;
			}

			// An animated hub needs at least one round to animate. With 3 rounds the count drops
			// to 2; with 0 rounds animation is switched off, so IsHubViewAnimated reports false.
			if (_isHubViewAnimated) {
				if (_currentRoundNumber > 0) {
					_currentRoundNumber -= 1;
				} else {
					_isHubViewAnimated = false;
				}
			}
		}

		string ITournamentHubViewControllerDataSource.RoomName {
			get {
				return _roomName;
			}
		}

		int ITournamentHubViewControllerDataSource.RoomdId {
			get {
				return _tournamentData.RoomId;
			}
		}


		bool ITournamentHubViewControllerDataSource.IsHubViewAnimated {
			get {
				return _isHubViewAnimated;
			}
		}

		System.Action ITournamentHubViewControllerDataSource.PlayTournament {
			get {
				return _playTournament;
			}
		}

		IUserTournamentRoomData ITournamentHubViewControllerDataSource.UserTournamentRoomData {
			get { 
				return TournamentManagerFactory.GetManager().LoadUserTournamentDataByTournamentId(TournamentId);
			}
		}

		ITournamentHubScoreBar ITournamentHubViewControllerDelegate.PresentScoreBar(ViewManager viewManager)
		{
			// The score bar is keyed by the flash bracket id. It is returned as
			// ITournamentHubScoreBar so the hub can play its animation and dispose it.
			var controller = new FlashTournamentHubScoreBarViewController (viewManager, _tournamentId.FlashBracketId);
			FlashTournamentHubScoreBarViewController.Present (controller);
			return controller;
		}

		void ITournamentHubViewControllerDelegate.PresentGrandPrizeInfo()
		{
			var payoutViewController = new FlashTournamentPayoutViewController (_tournamentData, FlashTournamentManagerFactory.GetManager (), _tournamentId);
			// This is the same payout view as PresentPrizeInfo, but it is presented with
			// ViewPresentation.Background instead of Immediate.
			FlashTournamentPayoutViewController.Present (payoutViewController, ViewPresentation.Background);
		}

		IDisposable ITournamentHubViewControllerDelegate.PresentHeader(ViewManager viewManager)
		{
			// This object is both the header's data source and its delegate, so the header's
			// payout button comes back to PresentPrizeInfo. Disposing the returned object hides
			// the header.
			var controller = new TournamentHubHeaderViewController (viewManager, "FlashTournamentInfoContainer", this, this);
			TournamentHubHeaderViewController.Present (controller);
			return controller;
		}

		void ITournamentHubViewControllerDelegate.PresentSummaryDialog(Action replayTournamentAction)
		{
			var controller = new FlashTournamentSummaryViewController (this, this, _tournamentId, replayTournamentAction);
			FlashTournamentSummaryViewController.Present (controller, ViewPresentation.Immediate);
		}

		void ITournamentHubViewControllerDelegate.PresentRewards()
		{
			_showRewardsCallback();
		}

		public string TournamentName 
		{
			get {
				// The format string receives the color as argument 0 and the name as argument 1.
				return string.Format (AppSharedStrings.FlashTournamentHeaderName, _tournamentNameColor, _tournamentName);
			}
		}

		public List<TournamentRoundUserData> RoundUserDataList 
		{
			get {
				var matchDataList = _userData.MatchData;
				// Yields null when GetLast gives no match entry; otherwise it returns the round
				// list of the newest match.
				if (matchDataList.GetLast() == null) {
					return null;
				}
				return matchDataList.GetLast ().RoundData;
			}
		}

		public TournamentId TournamentId 
		{
			get {
				return _tournamentId;
			}
		}

		public ITournamentRoomData TournamentRoomData 
		{
			get {
				return TournamentManagerFactory.GetManager ().LoadTournamentDataById (TournamentId);
			}
		}

		IList<UserTournamentLeaderboardData> GlobalUserTournamentLeaderboardData 
		{
			get {
				return TournamentLeaderboardManagerLocator.GetManager().GetCurrentLeaderboardForTournamentGroup(_tournamentData.TournamentGroupId, false);
			}
		}

		UserTournamentLeaderboardData PlayerGlobalUserTournamentLeaderboardData 
		{
			get {
				return TournamentLeaderboardManagerLocator.GetManager().GetCurrentLeaderboardPlayerData(_tournamentData.TournamentGroupId, false);
			}
		}

		public void PresentPrizeInfo()
		{
			var payoutViewController = new FlashTournamentPayoutViewController (_tournamentData, FlashTournamentManagerFactory.GetManager (), _tournamentId);
			FlashTournamentPayoutViewController.Present (payoutViewController, ViewPresentation.Immediate);
		}
	}
}
