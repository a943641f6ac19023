/*
 * Drives the flash tournament final rank dialog. It is both the data source and the delegate of
 * FlashTournamentSummaryView, reading tournament, user and leaderboard data loaded in the
 * constructor plus team scores from the leaderboard manager. Present pushes a PresentViewRequest
 * whose ShowView reuses or creates the dialog, configures the view, hooks expiry events and the
 * Android back button, and shows it. Dismiss cancels the request and hides the dialog. The
 * dialog's dismiss callback then undoes all of that, including the header presented on show-begin.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Currency;
using Belsavel.Events;
using Belsavel.Game.Events;
using Belsavel.Game.Tournament;
using Belsavel.Rewards;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game.Tournament
{
  public class FlashTournamentSummaryViewController:
    IFlashTournamentSummaryViewDataSource,
    IFlashTournamentSummaryViewDelegate,
    IEventListener<TournamentExpiredEvent>,
    IViewEventSubscriber,
    IViewDismissSubscriber
  {
    // DI
    private ITournamentHubHeaderViewControllerDataSource _headerViewDataSource;
    private ITournamentHubHeaderViewControllerDelegate _headerViewDelegate;

    // Mine
    private PresentViewRequest _presentViewRequest;
    private FlashTournamentSummaryView _view;
    private ReusableDialog _reusableDialog;
    private IDisposable _hubHeaderDisposable;
    private Action _replayTournamentCallback;

    private ITournamentRoomData _tournamentData;
    private IUserTournamentRoomData _userTournamentData;
    private IUserFlashTournamentLeaderboardData _userLeaderboardData;

    public FlashTournamentSummaryViewController(
      ITournamentHubHeaderViewControllerDataSource headerViewDataSource,
      ITournamentHubHeaderViewControllerDelegate headerViewDelegate,
      TournamentId tournamentId,
      Action replayTournamentCallback
    ) {
      _headerViewDataSource = headerViewDataSource;
      _headerViewDelegate = headerViewDelegate;
      // A null replay callback becomes an empty delegate, so HandlePurchaseReplayButtonPressed can
      // invoke it unconditionally.
      _replayTournamentCallback = replayTournamentCallback ?? delegate {};

      // These are loaded once here and held, whereas the team score and winning team are fetched
      // from the leaderboard manager on every read.
      _tournamentData = TournamentManagerFactory.GetManager().LoadTournamentDataById(tournamentId);
      _userTournamentData = TournamentManagerFactory.GetManager().LoadUserTournamentDataByTournamentId(tournamentId);
      _userLeaderboardData = FlashTournamentLeaderboardManagerLocator.GetManager().GetUserLeaderboardData(tournamentId.FlashBracketId);
    }

    #region IFlashTournamentSummaryViewDataSource Interface
    string IFlashTournamentSummaryViewDataSource.ReplayCostAmount
    {
      get {
        // The cost is looked up in the tournament's CostSchedule at the user's current match
        // number, then formatted as a single amount string.
        var currentMatchNumber = _userTournamentData.CurrentMatchNumber;
        return _tournamentData.CostSchedule.GetCurrentValue(currentMatchNumber).GetSingularFormattedAmountString();
      }
    }

    int IFlashTournamentSummaryViewDataSource.UserTeamScore
    {
      get {
        var teamId = LeaderboardManager.GetUserTeamId(BracketId);
        return LeaderboardManager.GetTotalScoreForTeam(BracketId, teamId);
      }
    }

    bool IFlashTournamentSummaryViewDataSource.IsUserTeamWinning
    {
      get {
        var userTeamId = LeaderboardManager.GetUserTeamId(BracketId);
        var winningTeamId = LeaderboardManager.GetWinningTeamId(BracketId);
        return userTeamId == winningTeamId;
      }
    }

    string IFlashTournamentSummaryViewDataSource.UserPlacementLabel
    {
      get {
        return StringUtils.GetOrdinalNumber(_userLeaderboardData.Rank);
      }
    }

    string IFlashTournamentSummaryViewDataSource.UserLevelLabel
    {
      get {
        return string.Format(AppSharedStrings.GeneralLevelShortFormatCapitalized, _userLeaderboardData.UserLevel);
      }
    }
    #endregion

    #region IViewDismissSubscriber Interface
    void IViewDismissSubscriber.OnViewDismiss(GameObject view)
    {
      // Teardown mirrors ShowView: events, header, view subscription and the presentation request
      // are all released and nulled. A later Dismiss therefore finds nothing to cancel or hide.
      DetachFromEvents();
      DismissHeader();

      _reusableDialog.UnsubscribeToViewEvents(this);
      _reusableDialog = null;

      _presentViewRequest.Remove();
      _presentViewRequest = null;

      _view = null;
    }
    #endregion

    #region IFlashTournamentSummaryViewDelegate Interface
    void IFlashTournamentSummaryViewDelegate.HandlePurchaseReplayButtonPressed()
    {
      // The callback runs before Dismiss, while the dialog is still up.
      _replayTournamentCallback();
      Dismiss();
    }

    void IFlashTournamentSummaryViewDelegate.PresentHeader(ViewManager viewManager)
    {
      // Any header from an earlier show-begin is disposed first, so showing the reused dialog
      // again does not leave two headers.
      DismissHeader();

      var config = new TournamentHubHeaderViewController(viewManager, "FlashSummaryHeaderCanvas", _headerViewDataSource, _headerViewDelegate);
      TournamentHubHeaderViewController.Present(config);
      _hubHeaderDisposable = config;
    }

    void IFlashTournamentSummaryViewDelegate.ConfigureRewardItemViewList(RewardItemViewList rewardItemViewList)
    {
      List<IReward> rewards = new List<IReward>();
      // Both reward sets are gathered, skipping null ones, then passed through CombineRewards
      // before being shown.
      rewards.AddRangeIfNotNull(_tournamentData.GrandPrizeReward);
      rewards.AddRangeIfNotNull(_tournamentData.RewardForPosition(_userLeaderboardData.Rank));
      rewards = rewards.CombineRewards();

      rewardItemViewList.Configure(rewards.CreateItemViewDataSourceList());
    }
    #endregion

    #region IEventListener<TournamentExpiredEvent> Interface
    void IEventListener<TournamentExpiredEvent>.OnEventReceived(TournamentExpiredEvent tournamentExpiredEvent)
    {
      var tournamentId = tournamentExpiredEvent.ExpiredTournamentIds.GetFirst();
      // Only the first expired id is checked, and only for being a flash tournament, not for
      // matching this controller's tournament.
      if (!tournamentId.IsFlashTournament) {
        return;
      }

      Dismiss();
    }
    #endregion

    private int BracketId
    {
      // Derived on each read from the loaded tournament data's id rather than from the id passed
      // to the constructor.
      get { return _tournamentData.TournamentId.FlashBracketId; }
    }

    private IFlashTournamentLeaderboardManager LeaderboardManager
    {
      get { return FlashTournamentLeaderboardManagerLocator.GetManager(); }
    }

    public static void Present(FlashTournamentSummaryViewController controller, ViewPresentation mode)
    {
      // ShowView is deferred to the presentation request; until it runs, _view and _reusableDialog
      // stay null.
      controller._presentViewRequest = new PresentViewRequest(controller.ShowView, mode);
      controller._presentViewRequest.Push();
    }

    private void ShowView()
    {
      _presentViewRequest.ViewLoadRequest = ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>("FlashTournamentFinalRankDialog", dialog =>
      {
        _view = dialog.GetComponent<FlashTournamentSummaryView>();
        _view.Configure(new FlashTournamentSummaryViewConfig { viewDelegate = this, dataSource = this });

        // Expiry events are attached only once the dialog has loaded, and they are detached again
        // in OnViewDismiss.
        AttachToEvents();
        _reusableDialog = dialog;

        _reusableDialog.GetOrAddComponent<AndroidBackButtonCallbackBehaviour>().Callback = Dismiss;
        _reusableDialog.SubscribeToViewEvents(this);
        _reusableDialog.Show();
      });
    }

    private void Dismiss()
    {
      // Both checks matter. Dismiss can run before the dialog loads, when only the request is
      // cancelled, or after teardown has nulled both fields.
      if (_presentViewRequest != null) {
        _presentViewRequest.Cancel();
      }

      if (_reusableDialog != null) {
        _reusableDialog.Hide();
      }
    }

    public void AttachToEvents()
    {
      EventManager.AttachListener<TournamentExpiredEvent>(this);
    }

    public void DetachFromEvents()
    {
      EventManager.DetachListener<TournamentExpiredEvent>(this);
    }

    private void DismissHeader()
    {
      if (_hubHeaderDisposable != null) {
        _hubHeaderDisposable.Dispose();
        _hubHeaderDisposable = null;
      }
    }
  }
}
