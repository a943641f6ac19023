/*
 * Fills the lobby's top HUD and forwards its input. Configure copies values from a
 * LobbyHUDViewConfig and an ILobbyHUDViewDataSource into labels, a slider, toggled containers and
 * the avatar image, then subscribes to the ViewShowHideHelper on the same GameObject. Each time
 * the view begins showing, it fires a lobby-type animator trigger and hands its serialized
 * subviews to the delegate; on dismiss it unsubscribes. Button presses and swipes go to the
 * delegate, and the public Refresh methods let the owner update single parts after configuration.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Ads;
using Belsavel.Core;
using Belsavel.Social;
using Belsavel.UI;
using Belsavel.Game;
using Belsavel.Game.WorldMap;
using Belsavel.Game.BingoEvents;
using Belsavel.Game.Bingo;
using Belsavel.InputHandling;
using Belsavel.LimitedTimeEvents;

namespace Belsavel.Game.Lobby
{
    /// <summary>
    /// Holds the values Configure reads; the delegate and data source are kept by the view, while
    /// the other fields are only copied into widgets during Configure.
    /// </summary>
    public class LobbyHUDViewConfig
    {
        public string userLevel;
        public string moreTicketAmount;
        /// <summary>
        /// Passed to the countdown label together with PresentDailyBonusView as its last callback.
        /// </summary>
        public long moreTicketRemainingTime;
        /// <summary>
        /// Assigned straight to the Slider's value, which Unity clamps to the slider's min/max
        /// range set in the inspector.
        /// </summary>
        public float experienceProgress;
        public string powerUpInventoryAmount;
        public bool showWorldContainer;
        public ILobbyHUDViewDelegate LobbyHUDViewDelegate;
        public ILobbyHUDViewDataSource LobbyHUDViewDataSource;
    }

	/// <summary>
	/// Reads display state from _dataSource and sends user actions to _delegate; the bingo-events
	/// button and the ad tray are the only parts it handles itself.
	/// </summary>
	public class LobbyHUDView :
        MonoBehaviour,
        IConfigurable<LobbyHUDViewConfig>,
		IViewEventSubscriber,
		IViewShowBeginSubscriber,
		IViewDismissSubscriber
	{
		[SerializeField] private FontController _userNameLabel = null;
		[SerializeField] private FontController _userLevelLabel = null;
		/// <summary>
		/// Threshold for UpdateAdTrayBasedOnAspectRatio: with the default 1.5, a landscape ratio of
		/// 1.33 collapses the tray and 1.78 expands it; exactly 1.5 expands.
		/// </summary>
		[SerializeField] private float _adTrayCollapseRatio = 1.5f;

		#region TickerButtonContainer
		[SerializeField] private FontController _moreTicketAmount = null;
		[SerializeField] private CountdownLabel _moreTicketTimer = null;
		#endregion

		#region Sale
		[SerializeField] private GameObject _gemSaleContainer = null;
		[SerializeField] private GameObject _coinSaleContainer = null;
		#endregion
		
		#region ProgressBar
		[SerializeField] private Slider _experienceProgressSlider = null;
		#endregion

		#region GemButtonContainer
		[SerializeField] private GameObject _freePowerUpContainer = null;
		[SerializeField] private FontController _powerUpInventoryAmountLabel = null;
		#endregion

		#region QuestButtonContainer
		[SerializeField] private GameObject _unseenQuestCompleteCountContainer = null;
		[SerializeField] private FontController _unseenQuestCompleteCount = null;
		#endregion

		#region SocialBadgeButtonContainer
		[SerializeField] private GameObject _socialBadgeContainer = null;
		[SerializeField] private FontController _socialBadgeCountLabel = null;
		#endregion

		#region BackToWorldContainer
		[SerializeField] private Animator _animator = null;
		[SerializeField] private GameObject _backToWorldContainer = null;
		#endregion

		#region AdTray
		[SerializeField] private LobbyAdTray _adTray = null;
		#endregion

		#region ProfileImageContainer
		[SerializeField] private Image _avatarImage = null;
		/// <summary>
		/// Passed to the profile image download in Configure alongside _avatarImage.
		/// </summary>
		[SerializeField] private string _defaultAvatarImageName = null;
		#endregion

		#region Swiping
		[SerializeField] private SwipeRectHandler _swipeRectHandler = null;
		[SerializeField] private GameObject _leftButtonContainer = null;
		[SerializeField] private GameObject _rightButtonContainer = null;
		#endregion

		#region Subviews
		[Header("Sub-views")]
		[SerializeField] private LobbyRoomView _lobbyRoomView = null;
        [SerializeField] ScratcherHUDView _scratcherHUDView = null;
        [SerializeField] BingoEventsHUDIconView _bingoEventsHUDView = null;
		[SerializeField] private WorldMapView _worldMapView = null;
		/// <summary>
		/// These two are forwarded to the delegate in OnViewShowBegin as they are, so the delegate
		/// may receive null for them if they are left unassigned.
		/// </summary>
		[SerializeField, Optional] private SlotsHUDView _slotsHUDView = null;
        [SerializeField, Optional] private MysteryBoxHUDView _mysteryBoxHUDView = null;
		#endregion

		/// <summary>
		/// Set in Configure; OnViewShowBegin and every button handler dereference it, so Configure
		/// must run before any of them.
		/// </summary>
		private ILobbyHUDViewDelegate _delegate = null;
		private ILobbyHUDViewDataSource _dataSource = null;

		private ViewShowHideHelper _showHideHelper = null;
		/// <summary>
		/// Cached from the data source in Configure and fired on the animator each time the view
		/// begins showing.
		/// </summary>
		private string _lobbyTypeTriggerName;
		
		public void Configure(LobbyHUDViewConfig config)
		{
			// Both references are stored first because the Refresh helpers called below read
			// _dataSource.
			_delegate = config.LobbyHUDViewDelegate;
			_dataSource = config.LobbyHUDViewDataSource;
			
			_userNameLabel.text = _dataSource.UserNameText;
			_moreTicketAmount.text = config.moreTicketAmount;
			_experienceProgressSlider.value = config.experienceProgress;
			_lobbyTypeTriggerName = _dataSource.LobbyTypeTriggerName;

			RefreshLevel(config.userLevel);
			RefreshPowerUpInventory(config.powerUpInventoryAmount);
			
			// One data-source flag turns swipe input and both arrow containers on or off together.
			_swipeRectHandler.enabled = _dataSource.IsScrollingEnabled;
			_leftButtonContainer.SetActive(_dataSource.IsScrollingEnabled);
			_rightButtonContainer.SetActive(_dataSource.IsScrollingEnabled);
			
			_coinSaleContainer.SetActive(_dataSource.ShouldShowCoinSaleContainer);
			_gemSaleContainer.SetActive(_dataSource.ShouldShowGemSaleContainer);
			
			RefreshUnseenQuestCompleteView();
			RefreshMoreTicketTimer(config.moreTicketRemainingTime);
			RefreshSocialBadgeView();

			_backToWorldContainer.SetActive(config.showWorldContainer);

			// Runs as a coroutine through CoroutineHelper, so the image may arrive after Configure
			// returns.
			CoroutineHelper.StartCoroutine(FacebookHelper.Instance.DownloadProfileImageForFbuid(_dataSource.FacebookUserId, "normal", _avatarImage, _defaultAvatarImageName, true));

			// The helper must sit on this GameObject; subscribing is what routes OnViewShowBegin
			// and OnViewDismiss here.
			_showHideHelper = GetComponent<ViewShowHideHelper>();
			_showHideHelper.Subscribe(this);
		}

		public void RefreshLevel(string userLevel)
		{
			_userLevelLabel.text = userLevel;
		}

		public void RefreshMoreTicketAmount(string moreTicketAmount)
		{
			_moreTicketAmount.text = moreTicketAmount;
		}

		public void RefreshMoreTicketTimer(long moreTicketRemainingTime)
		{
			// Each call restarts the countdown with the new remaining time, formats it with
			// TimeUtils.FormatInHMS and passes PresentDailyBonusView as the last callback.
			_moreTicketTimer.SetupCountdown(moreTicketRemainingTime, TimeUtils.FormatInHMS, null, PresentDailyBonusView);
		}

		public void RefreshPowerUpInventory(string powerUpInventoryAmount)
		{
			// Both lines read IsInFreePowerUpActive, so exactly one of the free power-up container
			// and the count label is shown; the label text is still updated while it is hidden.
			_freePowerUpContainer.SetActive(FreePowerUpManagerFactory.GetManager().IsInFreePowerUpActive);
			_powerUpInventoryAmountLabel.gameObject.SetActive(!FreePowerUpManagerFactory.GetManager().IsInFreePowerUpActive);
			_powerUpInventoryAmountLabel.text = powerUpInventoryAmount;
		}

		/// <summary>
		/// Text and visibility both come from the data source, so call this after the data source's
		/// quest state changes.
		/// </summary>
		public void RefreshUnseenQuestCompleteView()
		{
			_unseenQuestCompleteCount.text = _dataSource.UnseenQuestCompleteString;
			_unseenQuestCompleteCountContainer.SetActive(_dataSource.ShowUnseenQuestComplete);
		}

		public void RefreshSocialBadgeView()
		{
			_socialBadgeCountLabel.text = _dataSource.SocialBadgeCountString;
			_socialBadgeContainer.SetActive(_dataSource.ShowSocialBadge);
		}

		public void RefreshExperienceProgress(float experienceProgress)
		{
			_experienceProgressSlider.value = experienceProgress;
		}

		/// <summary>
		/// Builds a fresh model and controller on each call and presents them with
		/// ViewPresentation.Background.
		/// </summary>
		void PresentDailyBonusView()
		{
            DailyBonusModel model = new DailyBonusModel();
            DailyBonusViewController vc = new DailyBonusViewController(model);
			DailyBonusViewController.Present(vc, ViewPresentation.Background);
		}

		public void OnViewShowBegin(GameObject view)
		{
			_animator.SetTrigger(_lobbyTypeTriggerName);
			// A new LobbyHUDSubviews is built and handed over on every show begin, not only on the
			// first one.
			_delegate.PresentSubviews(new LobbyHUDSubviews
				{
					lobbyRoomView = _lobbyRoomView,
                    mysteryBoxHUDView = _mysteryBoxHUDView,
                    scratcherHUDView = _scratcherHUDView,
                    bingoEventsHUDView = _bingoEventsHUDView,
					slotsHUDView = _slotsHUDView,
					worldMapView = _worldMapView
				}
			);
		}

		public void OnViewDismiss(GameObject view)
		{
			// After this, no further show or dismiss events reach this view until Configure
			// subscribes it again.
			_showHideHelper.Unsubscribe(this);
		}

		public void OnProfilePressed()
		{
			_delegate.OpenProfileDialog();
		}

		public void OnSettingPressed()
		{
			_delegate.OpenSettingsDialog();
		}

		public void OnSocialPressed()
		{
			_delegate.OpenSocialDialog();
		}

		public void OnRightButtonPressed()
		{
			_delegate.OnRightButtonPressed();
		}

		public void OnLeftButtonPressed()
		{
			_delegate.OnLeftButtonPressed();
		}

		public void OnPowerUpStorePressed()
		{
			_delegate.OpenPowerUpStoreDialog();
		}

		public void OnKeysStorePressed()
		{
			_delegate.OpenKeysStoreDialog();
		}

		public void OnCoinsButtonPressed()
		{
			_delegate.OpenCoinsStoreDialog();
		}

		public void OnGemsButtonPressed()
		{
			_delegate.OpenGemsStoreDialog();
		}
		
		public void OnTicketsButtonPressed()
		{
			_delegate.OpenTicketsStoreDialog();
		}

		public void OnAchievementsButtonPressed()
		{
			_delegate.OpenAchievementsDialog();
		}
		
		public void OnCollectiblesButtonPressed()
		{
			_delegate.OpenCollectiblesDialog();
		}

		public void OnWatchToEarnButtonPressed()
		{
			_delegate.OpenWatchToEarnDialog();
		}
		
		public void OnWorldMapButtonPressed()
		{
			_delegate.OnWorldMapButtonPressed();
		}

		public void OnLeaderboardButtonPressed()
		{
			_delegate.OnLeaderboardButtonPressed();
		}

        public void OnBingoEventsButtonPressed()
        {
            // Goes to the LimitedTimeEventManager singleton directly rather than through the
            // delegate, forwarding the active event's EventId.
            ILimitedTimeEvent activeEvent = ManagedSingleton<LimitedTimeEventManager>.Instance.ActiveEventUserCanParticipateIn();
            ManagedSingleton<LimitedTimeEventManager>.Instance.HandleTimerIconViewHudIconTapped(activeEvent.EventId);
        }

        /// <summary>
        /// Each swipe maps to the opposite arrow: a left swipe acts like the right button and a
        /// right swipe like the left button; any other swipe does nothing.
        /// </summary>
        public void HandleSwipeEnded(SwipeData swipeData)
		{
			if (swipeData.IsLeft)
			{
				OnRightButtonPressed();
			}
			else if (swipeData.IsRight)
			{
				OnLeftButtonPressed();
			}
		}

		public void ExpandAdTray() 
		{
			_adTray.Expand();
		}

		public void UpdateAdTrayBasedOnAspectRatio()
		{
			// Below the threshold collapses the tray; at or above it expands.
			if (DeviceUtils.LandscapeAspectRatio() < _adTrayCollapseRatio)
			{
				_adTray.Collapse();
			}
			else 
			{
				_adTray.Expand();
			}
		}
	}
}
