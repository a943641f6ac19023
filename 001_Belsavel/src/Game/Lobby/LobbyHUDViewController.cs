using System;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.GameContext;
using Belsavel.Game.CurrencyShop;
using Belsavel.Game.PowerUps;
using Belsavel.Game.RewardedVideoAds;
using Belsavel.Game.WorldMap;
using Belsavel.RewardedVideoAds;
using Belsavel.UI;

namespace Belsavel.Game.Lobby
{
	/// <summary>
	/// The lobby's HUD (prefab "LobbyHUDView"): the player's name, level, experience, power-ups and
	/// the time to the next ticket bonus, the buttons that open the stores and dialogs, and the
	/// subviews it hands back once shown (the current room, the mystery box, scratcher, slots and
	/// bingo event icons, the world map button), each run by its own controller. Left and right
	/// move between rooms through the lobby's delegate. Level, experience and power-up changes are
	/// shown as they happen.
	/// </summary>
	public class LobbyHUDViewController : ILobbyHUDViewDelegate, ILobbyHUDViewDataSource, IViewEventSubscriber, IViewDismissSubscriber, IDisposable
	{
		public const string kPrefabName = "LobbyHUDView";

		private readonly ICurrentRoomDataSource _currentRoomDataSource;
		private readonly ILobbyHUDViewControllerDelegate _delegate;
		private ViewLoadRequest _loadRequest;
		private ReusableView _view;
		private LobbyHUDView _hudView;
		private LobbyHUDSubviewControllers _subviewControllers;

		public LobbyHUDViewController(ICurrentRoomDataSource currentRoomDataSource, ILobbyHUDViewControllerDelegate hudDelegate)
		{
			_currentRoomDataSource = currentRoomDataSource;
			_delegate = hudDelegate;
		}

		public static void Present(LobbyHUDViewController controller)
		{
			ViewPresentationManager.Instance.Push(controller.ShowView, ViewPresentation.Immediate);
		}

		private void ShowView()
		{
			_loadRequest = ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableView>(kPrefabName, view =>
			{
				_loadRequest = null;
				_view = view;
				_hudView = view.GetComponent<LobbyHUDView>();
				_view.SubscribeToViewEvents(this);
				_hudView.Configure(new LobbyHUDViewConfig
				{
					userLevel = UserInfo.Instance.Level.ToString(),
					moreTicketAmount = new DailyBonusModel().RewardAmount.ToString("n0"),
					moreTicketRemainingTime = MoreTicketRemainingTime,
					experienceProgress = ExperienceProgress,
					powerUpInventoryAmount = PowerUpInventoryAmount,
					showWorldContainer = GameContextModel<WorldListMessage, WorldManager>.Instance.HasMultipleWorldsUnlockedAtLevel(UserInfo.Instance.Level),
					LobbyHUDViewDelegate = this,
					LobbyHUDViewDataSource = this
				});
				UserInfo.OnUserInfoChanged += HandleUserInfoChanged;
				PowerUpManager.PowerUpInventoryChanged += HandlePowerUpInventoryChanged;
				DailyBonusModel.OnClaimBonus += HandleClaimBonus;
				_view.Show();
				// Shown, the HUD stays on screen but no longer holds the head of the queue, so the
				// lobby's dialogs can follow.
				ViewPresentationManager.Instance.Remove(ShowView);
			});
		}

		/// <summary>
		/// Cancels a load still pending, lets go of the subviews and hides the HUD.
		/// </summary>
		public void Dispose()
		{
			ViewPresentationManager.Instance.Remove(ShowView);
			if (_loadRequest != null)
			{
				_loadRequest.Cancel();
				_loadRequest = null;
			}
			DismissSubviews();
			if (_view != null)
			{
				_view.Hide();
			}
		}

		public void OnViewDismiss(UnityEngine.GameObject view)
		{
			UserInfo.OnUserInfoChanged -= HandleUserInfoChanged;
			PowerUpManager.PowerUpInventoryChanged -= HandlePowerUpInventoryChanged;
			DailyBonusModel.OnClaimBonus -= HandleClaimBonus;
			DismissSubviews();
			if (_view != null)
			{
				_view.UnsubscribeToViewEvents(this);
			}
			_view = null;
			_hudView = null;
		}

		#region ILobbyHUDViewDataSource

		public string UserNameText
		{
			get { return UserInfo.Instance.Name; }
		}

		public string FacebookUserId
		{
			get { return UserInfo.Instance.FacebookId; }
		}

		/// <summary>
		/// The HUD's animator lays out the lobby by the world the player is in.
		/// </summary>
		public string LobbyTypeTriggerName
		{
			get
			{
				IRoom room = _currentRoomDataSource.CurrentRoom;
				return "World" + (room != null ? room.WorldId : 0);
			}
		}

		/// <summary>
		/// Scrolling between rooms is offered once the world has more than one room.
		/// </summary>
		public bool IsScrollingEnabled
		{
			get
			{
				IRoom room = _currentRoomDataSource.CurrentRoom;
				return room != null && GameContextModel<RoomListMessage, RoomList>.Instance.GetRoomsInWorld(room.WorldId).Count > 1;
			}
		}

		public string UnseenQuestCompleteString
		{
			get { return QuestUIManager.Instance.NewlyCompletedQuests.Count.ToString(); }
		}

		public bool ShowUnseenQuestComplete
		{
			get { return QuestUIManager.Instance.NewlyCompletedQuests.Count > 0; }
		}

		public string SocialBadgeCountString
		{
			get { return SocialBadgeCount.ToString(); }
		}

		public bool ShowSocialBadge
		{
			get { return SocialBadgeCount > 0; }
		}

		/// <summary>
		/// The game has no sale data in this build, so no sale is shown.
		/// </summary>
		public bool ShouldShowGemSaleContainer
		{
			get { return false; }
		}

		public bool ShouldShowCoinSaleContainer
		{
			get { return false; }
		}

		#endregion

		#region ILobbyHUDViewDelegate

		public void OpenProfileDialog()
		{
			ProfileViewController.Present(new ProfileViewController());
		}

		public void OpenSettingsDialog()
		{
			SettingsViewController.Present(new SettingsViewController(), ViewPresentation.Immediate);
		}

		/// <summary>
		/// The game's social dialog is not in this build; the button does nothing.
		/// </summary>
		public void OpenSocialDialog()
		{
		}

		public void OnRightButtonPressed()
		{
			_delegate.OnRightButtonPressed();
		}

		public void OnLeftButtonPressed()
		{
			_delegate.OnLeftButtonPressed();
		}

		public void OpenPowerUpStoreDialog()
		{
			PowerUpStoreViewController.Present(new PowerUpStoreViewController());
		}

		public void OpenKeysStoreDialog()
		{
			KeysStoreViewController.Present(new KeysStoreViewController(), ViewPresentation.Immediate);
		}

		public void OpenCoinsStoreDialog()
		{
			OpenCurrencyStore(GameContextModel<ISharedConstants, SharedConstants>.Instance.CashCurrencyId);
		}

		public void OpenGemsStoreDialog()
		{
			OpenCurrencyStore(GameContextModel<ISharedConstants, SharedConstants>.Instance.FavorCurrencyId);
		}

		public void OpenTicketsStoreDialog()
		{
			OpenCurrencyStore(GameContextModel<AppConstantsMessage, AppConstants>.Instance.TicketsCurrencyId);
		}

		public void OpenAchievementsDialog()
		{
			QuestViewController.Present(new QuestViewController(), ViewPresentation.Immediate);
		}

		public void OpenCollectiblesDialog()
		{
			CollectiblesViewController.Present(new CollectiblesViewController(_currentRoomDataSource.CurrentRoom));
		}

		public void OpenWatchToEarnDialog()
		{
			RewardedVideoAdsViewController.Present(new RewardedVideoAdsViewController(new RewardedVideoAdsModelConfig
			{
				viewName = "LobbyWatchToEarn",
				channelName = "LobbyWatchToEarnButton",
				placement = RewardedVideoAdsPlacement.RewardedVideoAdsPlacementNone
			}));
		}

		public void OnWorldMapButtonPressed()
		{
			ApplicationController.Instance.GoToWorldMap();
		}

		/// <summary>
		/// Shows the leaderboard of the current room's tournament; a room that is no tournament
		/// has none.
		/// </summary>
		public void OnLeaderboardButtonPressed()
		{
			IRoom room = _currentRoomDataSource.CurrentRoom;
			Tournament.ITournamentManager tournaments = _currentRoomDataSource.TournamentManager;
			if (room == null || tournaments == null || !tournaments.IsRoomIdAnActiveTournament(room.RoomId))
			{
				return;
			}
			tournaments.PresentTournamentLeaderboardDialog(tournaments.LoadTournamentDataByRoomId(room.RoomId).TournamentGroupId);
		}

		public void PresentSubviews(LobbyHUDSubviews subViews)
		{
			DismissSubviews();
			_subviewControllers.lobbyRoomViewController = new LobbyRoomViewController(_currentRoomDataSource);
			_subviewControllers.lobbyRoomViewController.Present(subViews.lobbyRoomView);
			_subviewControllers.mysteryBoxHUDViewController = new MysteryBoxHUDViewController();
			_subviewControllers.mysteryBoxHUDViewController.Present(subViews.mysteryBoxHUDView);
			_subviewControllers.scratcherHUDViewController = new ScratcherHUDViewController();
			_subviewControllers.scratcherHUDViewController.Configure(subViews.scratcherHUDView);
			_subviewControllers.scratcherHUDViewController.Present();
			_subviewControllers.bingoEventsHUDIconViewController = new BingoEventsHUDIconViewController();
			_subviewControllers.bingoEventsHUDIconViewController.Configure(subViews.bingoEventsHUDView);
			_subviewControllers.bingoEventsHUDIconViewController.Present();
			_subviewControllers.slotsHUDViewController = new SlotsHUDViewController();
			_subviewControllers.slotsHUDViewController.Present(subViews.slotsHUDView);
			_subviewControllers.worldMapViewController = new WorldMapViewController();
			_subviewControllers.worldMapViewController.Present(subViews.worldMapView);
		}

		#endregion

		private void DismissSubviews()
		{
			if (_subviewControllers.lobbyRoomViewController != null)
			{
				_subviewControllers.lobbyRoomViewController.Dispose();
			}
			if (_subviewControllers.mysteryBoxHUDViewController != null)
			{
				_subviewControllers.mysteryBoxHUDViewController.Dismiss();
			}
			if (_subviewControllers.scratcherHUDViewController != null)
			{
				_subviewControllers.scratcherHUDViewController.Dismiss();
			}
			if (_subviewControllers.bingoEventsHUDIconViewController != null)
			{
				_subviewControllers.bingoEventsHUDIconViewController.Dismiss();
			}
			if (_subviewControllers.slotsHUDViewController != null)
			{
				_subviewControllers.slotsHUDViewController.Dismiss();
			}
			if (_subviewControllers.worldMapViewController != null)
			{
				_subviewControllers.worldMapViewController.Dismiss();
			}
			_subviewControllers = new LobbyHUDSubviewControllers();
		}

		private void OpenCurrencyStore(int currencyId)
		{
			CurrencyStoreViewController controller = CurrencyStoreViewController.ReuseOrMakeViewController(currencyId);
			CurrencyStoreViewController.Present(controller, ViewPresentation.Immediate);
		}

		/// <summary>
		/// Seconds until the next ticket bonus may be claimed; zero once it may.
		/// </summary>
		private static long MoreTicketRemainingTime
		{
			get
			{
				long next = AppUserInfo.Instance.PrevSpecialBonusTime + AppConstants.Instance.DailyBonusInterval;
				return Math.Max(0, next - TimeUtils.Now);
			}
		}

		private static float ExperienceProgress
		{
			get { return GameContextModel<LevelScheduleMessage, LevelScheduleManager>.Instance.GetExperiencePercentage(UserInfo.Instance.Level, UserInfo.Instance.Experience); }
		}

		private static string PowerUpInventoryAmount
		{
			get { return PowerUpManager.Instance.GetTotalUserPowerUpAmount().ToString(); }
		}

		private static int SocialBadgeCount
		{
			get { return Belsavel.Social.FBGiftingModel.Instance.ReceivedGifts.Count + Belsavel.Social.FBGiftingModel.Instance.ReceivedRequests.Count; }
		}

		private void HandleUserInfoChanged(UserInfo.UserInfoKeyType keyType)
		{
			if (_hudView == null)
			{
				return;
			}
			if (keyType == UserInfo.UserInfoKeyType.Level)
			{
				_hudView.RefreshLevel(UserInfo.Instance.Level.ToString());
			}
			if (keyType == UserInfo.UserInfoKeyType.Level || keyType == UserInfo.UserInfoKeyType.Experience)
			{
				_hudView.RefreshExperienceProgress(ExperienceProgress);
			}
		}

		/// <summary>
		/// A claimed bonus starts the wait for the next one, whose amount follows the level.
		/// </summary>
		private void HandleClaimBonus()
		{
			if (_hudView != null)
			{
				_hudView.RefreshMoreTicketAmount(new DailyBonusModel().RewardAmount.ToString("n0"));
				_hudView.RefreshMoreTicketTimer(MoreTicketRemainingTime);
			}
		}

		private void HandlePowerUpInventoryChanged()
		{
			if (_hudView != null)
			{
				_hudView.RefreshPowerUpInventory(PowerUpInventoryAmount);
			}
		}
	}
}
