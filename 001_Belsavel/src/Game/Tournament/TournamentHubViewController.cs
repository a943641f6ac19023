/*
 * Runs the tournament hub dialog: it loads the dialog view, serves as that view's delegate and
 * data source, builds one item controller per round, and decides whether play or replay may start
 * a match. The constructor copies tournament state from the supplied data source. Present then
 * pushes a request whose show step is ShowView, and HandleReusableViewCreated configures the
 * loaded view and subscribes to its show, hide and dismiss events. Once the view shows, rewards
 * appear through the delegate, and so does grand prize info if the user has not yet seen it. When
 * animated, the hub plays the latest round's completion, waits, then unlocks the next round or
 * opens the summary. OnViewDismiss tears all of this down and drops the data source and delegate.
 */
using System;
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Events;
using Belsavel.Game.Events;
using Belsavel.Currency;
using Belsavel.Game.CurrencyShop;
using Belsavel.Social;
using System.Collections.Generic;

namespace Belsavel.Game.Tournament
{
	public class TournamentHubViewController : 
		IDisposable, 
		ITournamentHubViewDelegate, 
		ITournamentHubViewDataSource, 
		ITournamentRoundItemViewControllerDataSource,
		IEventListener<TournamentExpiredEvent>,
		IViewControllerCollectionDelegate<TournamentRoundItemViewController>,
		IViewShowEndSubscriber,
		IViewHideBeginSubscriber,
		IViewDismissSubscriber
	{
		/// <summary>
		/// Rounds per match. It is also the item pool size and the count that marks a match as
		/// finished, for both the replay button and the summary.
		/// </summary>
		private const int kTotalTournamentRounds = 3;
		private const string kViewPrefabName = "TournamentHubDialog";
		private const string kViewNameForTracking = "TournamentEnterTournamentDialog";

		private ReusableView _reusableView;
		private TournamentHubView _view;

		/// <summary>
		/// Whether the hub plays the latest round's completion when it opens. The constructor
		/// clears it when no round has been played.
		/// </summary>
		private bool _isHubViewAnimated;

		/// <summary>
		/// The pending 1.5 second delay before the unlock or summary step. It is stopped on dismiss
		/// so that step cannot run against a torn-down hub.
		/// </summary>
		private CoroutineHelper _showUnlockedOrTournamentSummaryCoroutine;
		private CoroutineHelper _fbProfileImageCoroutineHelper;

		private string _roomName;
		/// <summary>
		/// The queued presentation. ShowView stores the prefab load on it, Dismiss cancels it, and
		/// it is removed once the view has shown or been dismissed.
		/// </summary>
		private PresentViewRequest _presentViewRequest;

		private ViewControllerCollection<TournamentRoundItemViewController> _tournamentRoundViewControllerCollection;
		private GameObject _tournamentRoundContainer;
		/// <summary>
		/// Round item controllers in creation order, indexed by round number for the animations.
		/// </summary>
		private List<TournamentRoundItemViewController> _itemViewControllers;

		private ITournamentRoomData _tournamentData;
		private IUserTournamentRoomData _userData;

		private TournamentId _tournamentId;

		private System.Action _playTournament;

		/// <summary>
		/// Index of the round shown as available: rounds below it show as completed and rounds
		/// above it as locked.
		/// </summary>
		private int _currentRoundNumber;
		
		private ITournamentHubViewControllerDataSource _viewControllerDataSource;
		private ITournamentHubViewControllerDelegate _viewControllerDelegate;
		private TournamentNeedMoreCoinsViewController _needMoreCoinsViewController;
		private CurrencyStoreViewController _currencyStoreViewController;
		private ITournamentHubScoreBar _scoreBar;
		private IDisposable _headerDisposable;


		public TournamentHubViewController(ITournamentHubViewControllerDataSource viewControllerDataSource, ITournamentHubViewControllerDelegate viewControllerDelegate)
		{
			_viewControllerDataSource = viewControllerDataSource;
			_viewControllerDelegate = viewControllerDelegate;

			_tournamentId = _viewControllerDataSource.TournamentId;
			_playTournament = _viewControllerDataSource.PlayTournament;
			_roomName = _viewControllerDataSource.RoomName;
			_tournamentData = _viewControllerDataSource.TournamentRoomData;
			_userData = _viewControllerDataSource.UserTournamentRoomData;

			_isHubViewAnimated = _viewControllerDataSource.IsHubViewAnimated;
			
			_currentRoundNumber = 0;
			if (RoundUserDataList != null)
			{
				_currentRoundNumber = RoundUserDataList.Count;
			}
			
			// With animation on, the count steps back by one so the latest played round starts as
			// available and can animate to completed. For example, 3 played rounds gives 2, and
			// HandlePlayCompleteAnimationDone later moves it to 3. With nothing played there is no
			// round to animate, so animation is switched off.
			if (_isHubViewAnimated)
			{
				if (_currentRoundNumber > 0)
				{
					_currentRoundNumber--;
				}
				else
				{
					_isHubViewAnimated = false;
				}
			}
			
			// This controller is the collection's delegate and supplies MakeViewController,
			// ConfigureViewController and PoolCount.
			_tournamentRoundViewControllerCollection = new ViewControllerCollection<TournamentRoundItemViewController>(this);
			_itemViewControllers = new List<TournamentRoundItemViewController>();
		}

		#region ITournamentHubViewDataSource
		/// <summary>
		/// Shows replay for a fresh entry that costs something, or once the current match has rows
		/// for all three rounds. For example, 3 played rounds returns true whatever the cost, while
		/// no matches and an all-zero cost returns false.
		/// </summary>
		bool ITournamentHubViewDataSource.ShouldShowReplayTournamentButton
		{
			get
			{
				if (IsNewTournament && HasCostAmount(EnterTournamentCurrencyCost))
				{
					return true;	
				}
				else if (RoundUserDataList != null && RoundUserDataList.Count == kTotalTournamentRounds)
				{
					return true;
				}

				return false;
			}
		}

		string ITournamentHubViewDataSource.TournamentCost
		{
			get
			{
				return EnterTournamentCurrencyCost.GetSingularFormattedAmountString ("n0");
			}
		}

		string ITournamentHubViewDataSource.FacebookUserId
		{
			get
			{
				return FacebookManager.Instance.GetMyUserId ();
			}
		}

		long ITournamentHubViewDataSource.RemainingTournamentTime
		{
			get
			{
				// Reloads the tournament record from the manager on every read instead of using
				// the cached _tournamentData.
				ITournamentManager tournamentManager = TournamentManagerFactory.GetManager ();
				return tournamentManager.LoadTournamentDataById (_tournamentId).GetTimeRemaining (TimeUtils.Now);
			}
		}

		string ITournamentHubViewDataSource.HeaderLabel
		{
			get
			{
				return _roomName;
			}
		}

		string ITournamentHubViewDataSource.CurrencyIconImageName
		{
			get
			{
				return EnterTournamentCurrencyCost.GetSingularCurrencyThumbnail ();
			}
		}
		#endregion

		#region ITournamentRoundItemViewControllerDataSource
		string ITournamentRoundItemViewControllerDataSource.GetRoundHeaderLabel (int index)
		{
			// The header label is 1-based, so index 0 reads as round 1.
			return string.Format (AppSharedStrings.TournamentPregameRoundHeaderLabel, index + 1);
		}

		int ITournamentRoundItemViewControllerDataSource.GetObjectPoolCount ()
		{
			return PoolCount;
		}

		/// <summary>
		/// With _currentRoundNumber 1, indices 0, 1 and 2 map to completed, available and locked.
		/// </summary>
		TournamentRoundItemView.TournamentRoundAnimationState ITournamentRoundItemViewControllerDataSource.GetAnimationState (int index)
		{
			if (_currentRoundNumber == index)
			{
				return TournamentRoundItemView.TournamentRoundAnimationState.RoundAvailableIdle;
			}

			if (_currentRoundNumber > index)
			{
				return TournamentRoundItemView.TournamentRoundAnimationState.RoundCompletedIdle;
			}
			
			return TournamentRoundItemView.TournamentRoundAnimationState.RoundLockedIdle;
		}

		string ITournamentRoundItemViewControllerDataSource.GetRoundUnlockedLabel (int index)
		{
			return string.Format (AppSharedStrings.TournamentPregameRoundUnlockedLabel, index + 1);
		}

		string ITournamentRoundItemViewControllerDataSource.GetRoundLockedLabel (int index)
		{
			return string.Format (AppSharedStrings.TournamentRoundLockedLabel, index);
		}

		string ITournamentRoundItemViewControllerDataSource.GetScore (int index)
		{
			// A round without a user-data row, meaning not yet played, shows an empty string.
			if (RoundUserDataList != null && RoundUserDataList.Count > index)
			{
				return RoundUserDataList [index].Score.ToString ();
			}
			return string.Empty;
		}
		
		string ITournamentRoundItemViewControllerDataSource.GetCardsPlayed (int index)
		{
			if (RoundUserDataList != null && RoundUserDataList.Count > index)
			{
				return RoundUserDataList [index].CardsPlayed.ToString ();
			}
			return string.Empty;
		}
		#endregion

		#region ViewController Callbacks
		void ITournamentHubViewDelegate.OnPlayButtonPressed ()
		{
			// StartGame may already have begun the match, or shown a purchase or name prompt
			// instead, before this decides whether to play.
			if (StartGame ())
			{
				_playTournament ();
			}
		}

		void ITournamentHubViewDelegate.PresentTournamentRounds(GameObject container)
		{
			// The container must be stored before Refresh, because MakeViewController parents each
			// new item under it.
			_tournamentRoundContainer = container;
			_tournamentRoundViewControllerCollection.Refresh();

			if (_isHubViewAnimated)
			{
				// Indexing by round assumes Refresh created the items in round order.
				_itemViewControllers[_currentRoundNumber].PlayCompleteAnimation(HandlePlayCompleteAnimationDone);
			}
		}

		void ITournamentHubViewDelegate.PresentSubViews (ViewManager scoreBarViewManager, ViewManager headerViewManager)
		{
			PresentScoreBar(scoreBarViewManager);
			PresentHeader(headerViewManager);
		}
		#endregion

		#region IEventListener<TournamentExpiredEvent>
		/// <summary>
		/// Only the first expired id is checked. A flash expiry is ignored by a hub for a regular
		/// tournament, and any other expiry dismisses the hub. For example, a regular expiry
		/// dismisses even a flash hub.
		/// </summary>
		void IEventListener<TournamentExpiredEvent>.OnEventReceived (TournamentExpiredEvent tournamentExpiredEvent)
		{
			bool userIsPlayingFlashTournament;
			TournamentId expiredTournamentId = tournamentExpiredEvent.ExpiredTournamentIds.GetFirst ();
			userIsPlayingFlashTournament = expiredTournamentId.IsFlashTournament;

			if (userIsPlayingFlashTournament)
			{
				if (! _tournamentData.TournamentId.IsFlashTournament)
				{
					return;
				}
			}

			Dismiss ();
		}
		#endregion

		#region Properties
		public bool IsNewTournament
		{
			get
			{
				// True while the user has no match record for this tournament.
				return _userData.MatchData.Count == 0;
			}
		}

		private List<TournamentRoundUserData> RoundUserDataList
		{
			get
			{
				// Null once OnViewDismiss has dropped the data source.
				if (_viewControllerDataSource == null)
				{
					return null;
				}

				return _viewControllerDataSource.RoundUserDataList;
			}
		}

		private ICurrencyCost EnterTournamentCurrencyCost
		{
			get
			{
				// The entry cost is looked up in the cost schedule by the user's current match
				// number.
				int currentMatchNumber = _userData.CurrentMatchNumber;
				ICurrencyCost cost = _tournamentData.CostSchedule.GetCurrentValue (currentMatchNumber, null);
				
				return cost;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// True if any currency in the cost has a positive amount; an empty amount list or all
		/// zeros returns false.
		/// </summary>
		public bool HasCostAmount(ICurrencyCost cost)
		{
			for(int i = 0; i < cost.CurrencyAmounts.Length; i++)
			{
				if(cost.CurrencyAmounts[i].Amount > 0)
				{
					return true;
				}
			}

			return false;
		}

		static public void Present(TournamentHubViewController controller, ViewPresentation type)
		{
			// Pushes a request whose show step is ShowView, so the prefab loads only when the
			// request runs.
			controller._presentViewRequest = new PresentViewRequest(controller.ShowView, type);
			controller._presentViewRequest.Push();
		}

		private void ShowView()
		{
			_presentViewRequest.ViewLoadRequest = ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableView> (kViewPrefabName, HandleReusableViewCreated);
		}

		public void Dismiss()
		{
			// Cancels a presentation that is still pending and hides a view that is shown. The
			// hide and dismiss events then run the cleanup in OnViewHideBegin and OnViewDismiss.
			if (_presentViewRequest != null)
			{
				_presentViewRequest.Cancel();
			}

			if (_reusableView != null)
			{
				_reusableView.Hide ();	
			}
		}

		public void Dispose()
		{
			Dismiss ();
		}

		public void OnViewShowEnd(GameObject view)
		{
			// Once the view is on screen, the request leaves the queue and the rewards are
			// presented.
			_presentViewRequest.Remove();

			_viewControllerDelegate.PresentRewards();

			if (! _userData.HasGrandPrizeShown)
			{
				_viewControllerDelegate.PresentGrandPrizeInfo();
			}
		}

		public void OnViewHideBegin(GameObject view)
		{
			// Closes any coins or store dialog opened by a failed purchase so it does not outlive
			// the hub.
			DismissNeedsMoreCoinViewController();
			DismissCurrencyStoreViewController();
		}

		public void OnViewDismiss(GameObject view)
		{
			// Events are detached first so an expiry cannot call Dismiss during teardown. The
			// delay helpers are stopped before the item list is cleared, so the unlock step cannot
			// index an empty list.
			DetachFromEvents ();

			if (_showUnlockedOrTournamentSummaryCoroutine != null)
			{
				_showUnlockedOrTournamentSummaryCoroutine.Stop();
				_showUnlockedOrTournamentSummaryCoroutine = null;
			}

			if (_fbProfileImageCoroutineHelper != null)
			{
				_fbProfileImageCoroutineHelper.Stop();
				_fbProfileImageCoroutineHelper = null;
			}

			_presentViewRequest.Remove ();
			_reusableView.UnsubscribeToViewEvents (this);
			_reusableView = null;
			
			_tournamentRoundViewControllerCollection.Clear();
			_itemViewControllers.Clear ();

			DismissScoreBar ();
			DismissHeader ();

			_viewControllerDataSource = null;
			_viewControllerDelegate = null;
		}

		#region IViewControllerCollection Callbacks
		public TournamentRoundItemViewController MakeViewController(int index)
		{
			// Each item uses this controller as its data source and is added to
			// _itemViewControllers before its index is set.
			TournamentRoundItemViewController item = new TournamentRoundItemViewController(_tournamentRoundContainer, this);
			_itemViewControllers.Add(item);
			ConfigureViewController(item, index);
			return item;
		}

		public void ConfigureViewController(TournamentRoundItemViewController viewController, int index)
		{
			viewController.Index = index;
		}

		public int PoolCount
		{
			get { return kTotalTournamentRounds; }
		}
		#endregion

		public void OnReplayButtonPressed()
		{
			// Restarts at the user's current match number. This method is also handed to the
			// summary dialog as its replay action.
			if (StartTournament (_userData.CurrentMatchNumber))
			{
				_playTournament();
			}
		}

		public void OnCloseButtonPressed()
		{
			// Also bound to the Android back button in HandleReusableViewCreated.
			ApplicationController.Instance.GoToLobby ();
		}

		public void OnTournamentLeaderboardButtonPressed()
		{
			ITournamentManager tournamentManager = TournamentManagerFactory.GetManager ();
			// When the leaderboard closes, the score bar is refreshed.
			tournamentManager.PresentTournamentLeaderboardDialog (_tournamentData.TournamentGroupId, HandleLeaderboardDialogDismissed);
		}

		#region IEventListeners Methods
		public void AttachToEvents()
		{
			EventManager.AttachListener<TournamentExpiredEvent>(this);
		}

		public void DetachFromEvents()
		{
			EventManager.DetachListener<TournamentExpiredEvent>(this);
		}
		#endregion

		private void HandleLeaderboardDialogDismissed()
		{
			if (_scoreBar != null)
			{
				_scoreBar.Refresh ();
			}
		}

		private void PresentTournamentSummaryViewController()
		{
			_viewControllerDelegate.PresentSummaryDialog(OnReplayButtonPressed);
		}

		private void DismissNeedsMoreCoinViewController()
		{
			if (_needMoreCoinsViewController != null)
			{
				_needMoreCoinsViewController.Dismiss();
				_needMoreCoinsViewController = null;
			}
		}

		private void DismissCurrencyStoreViewController()
		{
			if (_currencyStoreViewController != null)
			{
				_currencyStoreViewController.Dismiss();
				_currencyStoreViewController = null;
			}
		}

		/// <summary>
		/// Returns whether play may go ahead; an expired tournament never starts.
		/// </summary>
		private bool StartGame()
		{
			if (_tournamentData.IsExpired(TimeUtils.Now))
			{
				return false;
			}

			// For a regular tournament with no match, or only one unpaid match, the result is
			// whether match 1 could be paid for and started. Flash tournaments fall through
			// instead.
			if (_userData.MatchData.Count == 0 || (_userData.MatchData.Count == 1 && !_userData.MatchData[0].IsPaid))
			{			
				if (! _tournamentId.IsFlashTournament)
				{
					return StartTournament (1);
				}
			}
			
			// When the first match already has rounds and the name prompt appears, play waits,
			// because the prompt carries the play action itself.
			if (_userData.MatchData.Count > 0 && _userData.MatchData[0].RoundData.Count > 0 && SetCustomizedNameIfNecessary ())
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// When the cost for matchId is unaffordable, it opens a purchase dialog and returns false.
		/// That dialog is the coins dialog if the cost includes the cash currency, and otherwise
		/// the store for the favor currency. The failed attempt is tracked. If the user can afford
		/// the cost, the manager's StartTournament decides the result.
		/// </summary>
		private bool StartTournament (int matchId)
		{
			ICurrencyManager currencyManager = CurrencyManagerFactory.GetCurrencyManager();
			ICurrencyCost cost = _tournamentData.CostSchedule.GetCurrentValue (matchId, null);

			if (!currencyManager.CheckIfUserCanAffordAll(cost))
			{
				if (cost.ContainsCurrency (GameContextModel<Belsavel.Core.AppConstants.ISharedConstants, Belsavel.Core.AppConstants.SharedConstants>.Instance.CashCurrencyId))
				{					
					_needMoreCoinsViewController = new TournamentNeedMoreCoinsViewController ();
					TournamentNeedMoreCoinsViewController.Present (_needMoreCoinsViewController, ViewPresentation.Immediate);
				}
				else
				{
					CurrencyStoreViewController cstore = _currencyStoreViewController = CurrencyStoreViewController.ReuseOrMakeViewController (GameContextModel<Belsavel.Core.AppConstants.ISharedConstants, Belsavel.Core.AppConstants.SharedConstants>.Instance.FavorCurrencyId);
					CurrencyStoreViewController.Present (cstore, ViewPresentation.Immediate);
				}

				Belsavel.S8Log.S8LogIAPTracker.TrackPurchase(kViewNameForTracking, cost, false, 0);
				return false;
			}

			ITournamentManager tournamentManager = TournamentManagerFactory.GetManager ();
			return tournamentManager.StartTournament (_tournamentId, matchId);
		}

		private void HandlePlayCompleteAnimationDone()
		{
			// Runs after a round's completion animation, then moves the current round forward and
			// waits 1.5 seconds.
			_scoreBar.PlayAnimation ();

			_currentRoundNumber++;
			_showUnlockedOrTournamentSummaryCoroutine = CoroutineHelper.DoAfterDelay (1.5f, ShowUnlockedAnimationOrTournamentSummary);
		}

		/// <summary>
		/// A manual stop does nothing. Once the current round reaches 3, the summary opens;
		/// otherwise the next item plays its unlock animation and may then prompt for a name.
		/// </summary>
		private void ShowUnlockedAnimationOrTournamentSummary(bool manualStop)
		{
			if (manualStop)
			{
				return;
			}

			if (_currentRoundNumber == kTotalTournamentRounds)
			{
				PresentTournamentSummaryViewController ();	
			}
			else
			{
				_itemViewControllers[_currentRoundNumber].PlayUnlockedAnimation(HandleSetCustomizedName);
			}
		}

		private void HandleSetCustomizedName()
		{
			SetCustomizedNameIfNecessary ();
		}

		/// <summary>
		/// Returns true only when it shows the name prompt, that is, when the user is neither
		/// connected to Facebook nor holding a custom name.
		/// </summary>
		private bool SetCustomizedNameIfNecessary()
		{
			if (FacebookManager.Instance.IsConnected())
			{
				return false;
			}

			if (!string.IsNullOrEmpty(TournamentManagerFactory.GetManager().CustomUserName))
			{
				return false;
			}

			TournamentEnterNameViewController.Present(new TournamentEnterNameViewController(_playTournament, OnTournamentLeaderboardButtonPressed), ViewPresentation.Immediate);
			return true;
		}

		private void PresentScoreBar(ViewManager viewManager)
		{
			// Disposes any earlier score bar first, so presenting the sub views twice leaves none
			// behind.
			DismissScoreBar ();
			_scoreBar = _viewControllerDelegate.PresentScoreBar (viewManager);
		}

		private void DismissScoreBar()
		{
			if (_scoreBar != null)
			{
				_scoreBar.Dispose ();
				_scoreBar = null;
			}
		}

		private void PresentHeader(ViewManager viewManager)
		{
			// Likewise disposes any earlier header first.
			DismissHeader ();
			_headerDisposable = _viewControllerDelegate.PresentHeader (viewManager);
		}

		private void DismissHeader()
		{
			if (_headerDisposable != null)
			{
				_headerDisposable.Dispose ();
				_headerDisposable = null;
			}
		}

		private void HandleReusableViewCreated(ReusableView reusableView)
		{
			// Attaches to expiry events and makes this controller the view's delegate and data
			// source. The back button and view events are wired before Show.
			AttachToEvents ();
			_view = reusableView.GetComponent<TournamentHubView> ();
			_view.Configure (new TournamentHubViewConfig () {
				viewDelegate = this,
				dataSource = this
			});

			_reusableView = reusableView;
			_reusableView.GetOrAddComponent<AndroidBackButtonCallbackBehaviour>().Callback = new AndroidBackButtonCallback(OnCloseButtonPressed);

			_reusableView.SubscribeToViewEvents (this);
			_reusableView.Show ();
		}
		#endregion
	}
}
