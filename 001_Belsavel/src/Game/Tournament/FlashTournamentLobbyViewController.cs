using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.Events;
using Belsavel.Game.Events;
using Belsavel.Social;
using Belsavel.UI;

namespace Belsavel.Game.Tournament
{
	/// <summary>
	/// Fills the flash tournament room's tile in the lobby: bracket countdown (or the loading text
	/// between brackets), reward badge and the avatars of both teams. It is tied to the reusable
	/// view between show and dismiss, like TournamentLobbyViewController; while shown, a new bracket
	/// (TournamentChangedEvent) is read and shown in place of the one it showed.
	/// </summary>
	public class FlashTournamentLobbyViewController : IDisposable, IFlashTournamentLobbyViewDataSource, IFlashTournamentLobbyViewDelegate, IViewEventSubscriber, IViewDismissSubscriber, IEventListener<TournamentChangedEvent>
	{
		private ReusableView _reusableView = null;

		private readonly int _roomId;

		private ITournamentRoomData _currentTournament = null;
		private ITournamentManager _tournamentManager = null;

		private List<CoroutineHelper> _avatarCoroutineHelpers = new List<CoroutineHelper>();

		public FlashTournamentLobbyViewController(int roomId)
		{
			_roomId = roomId;
			_tournamentManager = TournamentManagerFactory.GetManager();
			_currentTournament = _tournamentManager.LoadTournamentDataByRoomId(roomId);
		}

		public static void Present(FlashTournamentLobbyViewController viewController)
		{
			viewController.ShowView();
		}

		private void ShowView()
		{
			var viewManager = ViewManagerRegistry.NamedViewManager("TournamentViewContainer");
			viewManager.FindReuseOrCreate<ReusableView>("FlashTournamentView", delegate(ReusableView view) {
				_reusableView = view;
				ConfigureView();

				_reusableView.SubscribeToViewEvents(this);
				AttachToEvents();
				_reusableView.Show();
			});
		}

		private void ConfigureView()
		{
			var config = new FlashTournamentLobbyViewConfig { dataSource = this, viewDelegate = this };
			_reusableView.GetComponent<FlashTournamentLobbyView>().Configure(config);
		}

		void IEventListener<TournamentChangedEvent>.OnEventReceived(TournamentChangedEvent tournamentChangedEvent)
		{
			_currentTournament = _tournamentManager.LoadTournamentDataByRoomId(_roomId);
			if (_reusableView != null)
			{
				StopAvatarCoroutines();
				ConfigureView();
			}
		}

		public void AttachToEvents()
		{
			EventManager.AttachListener<TournamentChangedEvent>(this);
		}

		public void DetachFromEvents()
		{
			EventManager.DetachListener<TournamentChangedEvent>(this);
		}

		public void OnViewDismiss(GameObject view)
		{
			StopAvatarCoroutines();
			DetachFromEvents();

			if (_reusableView != null)
			{
				_reusableView.UnsubscribeToViewEvents(this);
				_reusableView = null;
			}
		}

		public void Dispose()
		{
			if (_reusableView != null)
			{
				_reusableView.Hide();
			}
		}

		#region IFlashTournamentLobbyViewDataSource

		public long RemainingTime
		{
			get { return _currentTournament.GetTimeRemaining(TimeUtils.Now); }
		}

		public bool ShouldShowReward
		{
			get { return RewardNumber > 0; }
		}

		/// <summary>
		/// Between brackets (no bracket running yet, or the last one over) there is no countdown.
		/// </summary>
		public bool ShouldShowLoadingText
		{
			get { return !_currentTournament.IsActive(TimeUtils.Now); }
		}

		public string RewardCount
		{
			get { return RewardNumber.ToString(); }
		}

		public string LoadingText
		{
			get { return AppSharedStrings.TournamentInactiveLoadingText; }
		}

		#endregion

		#region IFlashTournamentLobbyViewDelegate

		/// <summary>
		/// The player's own avatar, the best other player of the player's team and the best players
		/// of the other team; a slot with nobody in it shows the default image.
		/// </summary>
		public void ConfigureAvatarImages(Image userImage, Image userTeammate, Image[] otherTeam, string defaultImageName)
		{
			var leaderboardManager = FlashTournamentLeaderboardManagerLocator.GetManager();
			int bracketId = _currentTournament.TournamentId.FlashBracketId;

			var user = leaderboardManager.GetUserLeaderboardData(bracketId);
			DownloadAvatar(user.FbUserId, userImage, defaultImageName);

			IUserFlashTournamentLeaderboardData teammate = null;
			var userTeam = leaderboardManager.GetLeaderboardData(bracketId, leaderboardManager.GetUserTeamId(bracketId));
			for (int i = 0; i < userTeam.Count && teammate == null; i++)
			{
				if (!userTeam[i].IsPlayer)
				{
					teammate = userTeam[i];
				}
			}
			DownloadAvatar(teammate == null ? null : teammate.FbUserId, userTeammate, defaultImageName);

			var others = leaderboardManager.GetLeaderboardData(bracketId, leaderboardManager.GetOtherTeamId(bracketId));
			for (int i = 0; i < otherTeam.Length; i++)
			{
				DownloadAvatar(i < others.Count ? others[i].FbUserId : null, otherTeam[i], defaultImageName);
			}
		}

		#endregion

		private int RewardNumber
		{
			get { return _tournamentManager.GetNumberOfTournamentRewardsForGroupId(_currentTournament.TournamentGroupId); }
		}

		private void DownloadAvatar(string fbUserId, Image image, string defaultImageName)
		{
			var download = CoroutineHelper.StartCoroutine(FacebookHelper.Instance.DownloadProfileImageForFbuid(fbUserId ?? string.Empty, "normal", image, defaultImageName));
			_avatarCoroutineHelpers.Add(download);
		}

		private void StopAvatarCoroutines()
		{
			for (int i = 0; i < _avatarCoroutineHelpers.Count; i++)
			{
				_avatarCoroutineHelpers[i].Stop();
			}

			_avatarCoroutineHelpers.Clear();
		}
	}
}
