/*
 * Shows a pooled tournament lobby panel for one room's tournament and supplies all of its data.
 * The constructor loads the tournament by room id; Present finds, reuses or creates the view in a
 * named container, configures it with this controller as data source, profile source and profile
 * delegate, subscribes to its events and shows it. Leaderboard data is fetched from the
 * leaderboard manager on every property read. Avatar downloads started for the profile row are
 * tracked and stopped in OnViewDismiss, which also releases the view; Dispose only hides it.
 */
using UnityEngine;
using UnityEngine.UI;

using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.Game.Collectibles;
using Belsavel.Social;
using Belsavel.UI;

namespace Belsavel.Game.Tournament
{
	public class TournamentLobbyViewController : System.IDisposable, ITournamentLobbyViewDataSource, IPlayerProfilesViewDataSource, IPlayerProfilesViewDelegate, IViewEventSubscriber, IViewDismissSubscriber
	{
		private TournamentLobbyView _tournamentLobbyView = null;
		private ReusableView _reusuableView = null;
		
		private ITournamentRoomData _currentTournament = null;
		private ITournamentManager _tournamentManager = null;
		
		private List<CoroutineHelper> _facebookAvatarCoroutineHelpers = new List<CoroutineHelper>();
		
		public TournamentLobbyViewController(int roomId)
		{
			_tournamentManager = TournamentManagerFactory.GetManager();
			_currentTournament = _tournamentManager.LoadTournamentDataByRoomId(roomId);
		}
		
		public static void Present(TournamentLobbyViewController viewController)
		{
			viewController.ShowView();
		}
		
		private void ShowView()
		{
			var viewManager = ViewManagerRegistry.NamedViewManager("TournamentViewContainer");
			// The view references are assigned only inside this callback, so _tournamentLobbyView
			// stays null until it runs.
			viewManager.FindReuseOrCreate<ReusableView>("TournamentView", delegate(ReusableView view) {
	    		_reusuableView = view;
				
				_tournamentLobbyView = _reusuableView.GetComponent<TournamentLobbyView>();
				_tournamentLobbyView.Configure(this);
				
				_reusuableView.SubscribeToViewEvents(this);
				_reusuableView.Show();
			});
		}
		
		/// <summary>
		/// Stops tracked avatar downloads, unsubscribes and drops the view references, so a later
		/// Dismiss finds nothing to hide.
		/// </summary>
		public void OnViewDismiss(GameObject view)
		{
			StopFacebookAvatarCoroutines();
			
			if(_reusuableView != null)
			{
				_reusuableView.UnsubscribeToViewEvents(this);
				_reusuableView = null;
			}
			
			_tournamentLobbyView = null;
		}
		
		public void Dispose()
		{
			Dismiss();
		}

		#region ITournamentLobbyViewDataSource
		
		public bool ShouldShowTournamentTimer 
		{ 
			get
			{
				return _currentTournament.IsActive(TimeUtils.Now);
			}
		}
		
		public long TournamentRemainingTime 
		{ 
			get
			{
				return _currentTournament.GetTimeRemaining(TimeUtils.Now);
			}
		}
		
		public bool ShouldShowUserRankContainer 
		{ 
			get
			{
				// A rank of 0 or below is treated as unranked and hides the rank container.
				return PlayerGlobalUserTournamentLeaderboardData.Rank > 0;
			}
		}
		
		public string UserRankText 
		{ 
			get
			{
				return StringUtils.GetOrdinalNumber(PlayerGlobalUserTournamentLeaderboardData.Rank);
			}
		}	
		
		public string FBUserId 
		{ 
			get
			{
				// A null Facebook id becomes an empty string before it reaches the avatar
				// download.
				return PlayerGlobalUserTournamentLeaderboardData.FbUserId != null ? PlayerGlobalUserTournamentLeaderboardData.FbUserId : string.Empty;
			}
		}	
		
		public bool ShouldShowTournamentReward 
		{ 
			get
			{
				var tournamentGroupId = _currentTournament.TournamentGroupId;
				return _tournamentManager.HasTournamentRewardsForGroupId(tournamentGroupId);
			}
		}
		
		public string TournamentRewardCount 
		{ 
			get
			{
				var tournamentGroupId = _currentTournament.TournamentGroupId;
				return _tournamentManager.GetNumberOfTournamentRewardsForGroupId(tournamentGroupId).ToString();
			}
		}			
		
		public IPlayerProfilesViewDataSource PlayerProfilesViewDataSource 
		{ 
			get
			{
				return this;
			}
		}
		
		public IPlayerProfilesViewDelegate PlayerProfilesViewDelegate 
		{ 
			get
			{
				return this;
			}
		}
		
		#endregion
		
		#region IPlayerProfilesViewDelegate
		
		/// <summary>
		/// An index with no leaderboard entry downloads with an empty id. The default image name is
		/// read from _tournamentLobbyView, so this relies on the view having been assigned in
		/// ShowView's callback; each coroutine is kept so dismissal can stop it.
		/// </summary>
		public void ConfigureAvatarImage(Image avatarImage, int index)
		{
			var userTournamentLeaderboardData = GlobalUserTournamentLeaderboardData.GetValueOrDefault(index);
			var fbUserId = userTournamentLeaderboardData == null ? string.Empty : userTournamentLeaderboardData.FbUserId;

			var downloadCoroutine = CoroutineHelper.StartCoroutine(FacebookHelper.Instance.DownloadProfileImageForFbuid(fbUserId, "normal", avatarImage, _tournamentLobbyView.GetDefaultTournamentAvatarImageName()));
			_facebookAvatarCoroutineHelpers.Add(downloadCoroutine);
		}
		
		public bool ShouldShowBadge(int index)
		{
			return true;
		}
		
		/// <summary>
		/// Indices past the end of the leaderboard fall back to their position: index 4 with 3
		/// entries shows the ordinal of 5.
		/// </summary>
		public string GetBadgeText(int index)
		{
			if(index < GlobalUserTournamentLeaderboardData.Count)
			{
				return StringUtils.GetOrdinalNumber(GlobalUserTournamentLeaderboardData[index].Rank);
			}
			else 
			{
				return StringUtils.GetOrdinalNumber(index + 1);
			}
		}

        public string GetName(int index)
        {
            return string.Empty;
        }

        #endregion
		
		private void StopFacebookAvatarCoroutines()
		{
			// Every tracked download is stopped and the list cleared, so a later showing starts
			// with an empty list.
			for(var index = 0; index < _facebookAvatarCoroutineHelpers.Count; index++)
			{
				_facebookAvatarCoroutineHelpers[index].Stop();
			}
			
			_facebookAvatarCoroutineHelpers.Clear();
		}
		
		/// <summary>
		/// Fetched from the leaderboard manager on every access and never cached here.
		/// </summary>
		private IList<UserTournamentLeaderboardData> GlobalUserTournamentLeaderboardData
		{
			get 
			{
				var leaderboardManager = TournamentLeaderboardManagerLocator.GetManager();
				var data = leaderboardManager.GetCurrentLeaderboardForTournamentGroup(_currentTournament.TournamentGroupId, false);
				return data;
			}
		}
		
		private UserTournamentLeaderboardData PlayerGlobalUserTournamentLeaderboardData
		{
			get 
			{
				var leaderboardManager = TournamentLeaderboardManagerLocator.GetManager();
				var data = leaderboardManager.GetCurrentLeaderboardPlayerData(_currentTournament.TournamentGroupId, false);
				return data;
			}
		}
		
		/// <summary>
		/// Only hides the view; cleanup of coroutines and references happens in OnViewDismiss.
		/// </summary>
		public void Dismiss()
		{
			if(_reusuableView != null)
			{
				_reusuableView.Hide();
			}
		}
	}
}
