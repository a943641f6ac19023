/*
 * Drives the hub's score bar: the current and previous-best score, the player's rank, and a row of
 * leaderboard avatars with rank badges. It reads rounds and room data through the hub data source
 * and ranks through the tournament leaderboard manager. It serves as the view's data source and as
 * the avatar row's data source and delegate. When the hub is animated, the labels first show the
 * state before the newest round. PlayAnimation then moves score and rank to their new values, and
 * Refresh clears the flag so later reads show the final state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Social;

namespace Belsavel.Game.Tournament
{
	// IDisposable because the lifecyle of the object is managed by the ITournamentHubScoreBar property.
	public class TournamentHubScoreBarViewController : IDisposable, IPlayerProfilesViewDataSource, IPlayerProfilesViewDelegate, ITournamentHubScoreBar, ITournamentHubScoreBarViewDataSource, IViewEventSubscriber, IViewDismissSubscriber
	{
		const string kReusableViewPrefabName = "UserInfoCanvas";

		ITournamentHubViewControllerDataSource _hubDataSource;
		CoroutineHelper _fbProfileImageCoroutineHelper;
		IUserTournamentRoomData _userRoomData;
		TournamentId _tournamentId;
		bool _isHubViewAnimated;
		int _currentRoundNumber;

		TournamentHubScoreBarView _view;
		ReusableView _reusableView;

		ViewManager _viewManager;

		public TournamentHubScoreBarViewController(ViewManager viewManager, ITournamentHubViewControllerDataSource dataSource)
		{
			_viewManager = viewManager;
			_hubDataSource = dataSource;
			_userRoomData = dataSource.UserTournamentRoomData;
			_tournamentId = _hubDataSource.TournamentId;
			_isHubViewAnimated = _hubDataSource.IsHubViewAnimated;

			_currentRoundNumber = 0;
			if (RoundUserDataList != null) {
				_currentRoundNumber = RoundUserDataList.Count;
			}

			if (_isHubViewAnimated && _currentRoundNumber <= 0) {
				// Do not animiate the view if we just started.
				_isHubViewAnimated = false;
			}
		}

		string ITournamentHubScoreBarViewDataSource.RankLabel
		{
			get 
			{
				int rank;
				// While animating, the label starts from the rank stored before the last round;
				// otherwise it uses the live leaderboard rank. Zero or negative means unranked.
				// Positive ranks get group separators, for example 12345 becomes 12,345 in an
				// English culture.
				if (_isHubViewAnimated) {
					rank = TournamentLeaderboardManagerLocator.GetManager().GetPreviousRankForTournament(_tournamentId.Id);
				} else {
					rank = UserLeaderboardData.Rank;
				}

				if (rank <= 0) {
					return AppSharedStrings.TournamentNoRankLabel;
				} 

				return rank.ToString("n0");
			}
		}

		IPlayerProfilesViewDataSource ITournamentHubScoreBarViewDataSource.PlayerProfilesViewDataSource
		{
			get {
				return this;
			}
		}

		IPlayerProfilesViewDelegate ITournamentHubScoreBarViewDataSource.PlayerProfilesViewDelegate
		{
			get {
				return this;
			}
		}

		bool ITournamentHubScoreBarViewDataSource.HasPreviousHighScore
		{
			get {
				return GetAccumulativeScoreForRounds(CurrentRoundNumber) < GetPreviousHighestScore();
			}
		}

		bool ITournamentHubScoreBarViewDataSource.ShouldShowCurrentHighScoreBadge
		{
			get {
				// The badge shows when the sum of every round in the newest match reaches the
				// leaderboard total score. With no rounds it is hidden.
				if (RoundUserDataList == null) {
					return false;
				}

				var totalRounds = RoundUserDataList.Count;
				if (totalRounds <= 0){
					return false;
				}

				return GetAccumulativeScoreForRounds(totalRounds) >= UserLeaderboardData.TotalScore;
			}
		}

		string ITournamentHubScoreBarViewDataSource.FacebookUserId
		{
			get {
				return FacebookManager.Instance.GetMyUserId();
			}
		}

		void IViewDismissSubscriber.OnViewDismiss(GameObject view)
		{
			_reusableView.UnsubscribeToViewEvents(this);
			_reusableView = null;
			_view = null;

			if (_fbProfileImageCoroutineHelper != null) {
				_fbProfileImageCoroutineHelper.Stop();
				_fbProfileImageCoroutineHelper = null;
			}
		}

		// ITournamentHubScoreBar
		void ITournamentHubScoreBar.PlayAnimation()
		{
			PlayScoreAnimation();
			PlayRankAnimation();
		}

		string ITournamentHubScoreBarViewDataSource.GetMatchScore()
		{
			return GetAccumulativeScoreForRounds(CurrentRoundNumber).ToString("n0");
		}

		string ITournamentHubScoreBarViewDataSource.GetPreviousHighScore()
		{
			return GetPreviousHighestScore().ToString("n0");
		}

		bool IPlayerProfilesViewDataSource.ShouldShowBadge(int index)
		{
			return true;
		}

		string IPlayerProfilesViewDataSource.GetBadgeText(int index)
		{
			// Badges beyond the loaded leaderboard fall back to their position, so index 4 reads
			// as the ordinal of 5.
			if (index < LeaderboardData.Count) {
				return LeaderboardData[index].Rank.GetOrdinalNumber();
			}

			return (index + 1).GetOrdinalNumber();
		}

		string IPlayerProfilesViewDataSource.GetName(int index)
		{
			return string.Empty;
		}

		int CurrentRoundNumber
		{
			get 
			{
				// Animated reads leave out the newest round. With 3 rounds the score covers rounds
				// 0 and 1, and PlayScoreAnimation then counts up to all three.
				return _isHubViewAnimated ? _currentRoundNumber - 1 : _currentRoundNumber;
			}
		}
			
		IList<UserTournamentLeaderboardData> LeaderboardData
		{
			get {
				return TournamentLeaderboardManagerLocator.GetManager().GetCurrentLeaderboardForTournamentGroup(_hubDataSource.TournamentRoomData.TournamentGroupId, false);
			}
		}

		UserTournamentLeaderboardData UserLeaderboardData
		{
			get {
				return TournamentLeaderboardManagerLocator.GetManager().GetCurrentLeaderboardPlayerData(_hubDataSource.TournamentRoomData.TournamentGroupId, false);
			}
		}

		List<TournamentRoundUserData> RoundUserDataList
		{
			get {
				return _hubDataSource.RoundUserDataList;
			}
		}
	
		public static void Present(TournamentHubScoreBarViewController viewController)
		{
			viewController.ShowView();
		}

		void ShowView()
		{
			_viewManager.FindReuseOrCreate<ReusableView>(kReusableViewPrefabName, (ReusableView reusableView) =>
			{
				_view = reusableView.GetComponent<TournamentHubScoreBarView>();
				_view.Configure(this);

				_reusableView = reusableView;
				_reusableView.SubscribeToViewEvents(this);
				_reusableView.Show();
			});
		}

		void Dismiss()
		{
			// The null check lets Dispose run before the view has loaded, or after it was
			// dismissed, without error.
			if (_reusableView != null) {
				_reusableView.Hide();
			}
		}

		public void Dispose()
		{
			Dismiss();
		}

		public void Refresh()
		{
			_isHubViewAnimated = false;
			if (_view != null) {
				_view.Refresh();
			}
		}

		public void ConfigureAvatarImage(Image avatarImage, int index)
		{
			// An index past the leaderboard gives an empty id. The coroutine helper is stored so
			// OnViewDismiss can stop it. This needs _view, so it should be called only after the
			// view is shown.
			var defaultProfile = LeaderboardData.GetValueOrDefault(index);
			var fbuid = defaultProfile == null ? string.Empty : defaultProfile.FbUserId;

			_fbProfileImageCoroutineHelper = CoroutineHelper.StartCoroutine(FacebookHelper.Instance.DownloadProfileImageForFbuid(fbuid, "large", avatarImage, _view.GetDefaultTournamentAvatarImageName(), true));
		}

		int GetAccumulativeScoreForRounds(int totalRounds)
		{
			// Sums Score over the first totalRounds entries of the newest match. A null list gives
			// 0, and totalRounds must not exceed the list's count.
			var roundUserDataList = RoundUserDataList;

			int score = 0;
			if (roundUserDataList != null) {
				for (int i = 0; i < totalRounds; ++i) {
					score += roundUserDataList[i].Score;
				}
			}

			return score;
		}

		int GetPreviousHighestScore()
		{
			var tournamentHighestScore = 0;

			// Takes the best score over every match except the newest. With earlier scores 500 and
			// 800 it returns 800; with only one match it returns 0.
			for (int i = 0; i < _userRoomData.MatchData.Count - 1; ++i) {
				var userScore = _userRoomData.MatchData[i].GetScore();
				tournamentHighestScore = Mathf.Max(tournamentHighestScore, userScore);
			}

			return tournamentHighestScore;
		}

		void PlayScoreAnimation()
		{
			var startScore = GetAccumulativeScoreForRounds(CurrentRoundNumber);
			var endScore = GetAccumulativeScoreForRounds(CurrentRoundNumber + 1);
			_view.PlayScoreAnimation(startScore, endScore);

			var previousHighestScore = GetPreviousHighestScore();
			// The new-high-score animation plays only when the score after this round beats every
			// earlier match's score.
			if (endScore > previousHighestScore) {
				_view.PlayNewHighScoreAnimation();
			}
		}

		void PlayRankAnimation()
		{
			var startRank = TournamentLeaderboardManagerLocator.GetManager().GetPreviousRankForTournament(_tournamentId.Id);
			var endRank = UserLeaderboardData.Rank;

			// A zero previous rank is treated as no earlier rank, so the animation starts and ends
			// at the current rank.
			if (startRank == 0) {
				startRank = endRank;
			}

			_view.PlayRankAnimation(startRank, endRank);
		}
	}
}
