/*
 * Runs a dialog that pages through the reward tiers of the flash tournament and shows the rank
 * range and rewards of one tier at a time. Tier data is read through TournamentData, which asks
 * the tournament manager for the room on every access, so each label, reward list and button press
 * sees the current schedule. The caller builds the controller with a starting rank and then calls
 * Present, which queues ShowView. ShowView loads the dialog, wires this object in as both data
 * source and delegate, and attaches the expiry listener. Closing or tournament expiry goes through
 * Dismiss, and OnViewDismiss then drops the dialog and request references.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Events;
using Belsavel.Game.Events;
using Belsavel.Game.Tournament;
using Belsavel.Rewards;
using Belsavel.UI;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Game
{
  public class FlashTournamentRankRewardsViewController : IFlashTournamentRankRewardsViewDataSource, IFlashTournamentRankRewardsViewDelegate, IEventListener<TournamentExpiredEvent>, IViewEventSubscriber, IViewDismissSubscriber
  {
    private FlashTournamentRankRewardsView _view;
    
    private ReusableDialog _reusableDialog;
    
    private PresentViewRequest _presentViewRequest;

    private int _currentRewardIndex;

    public FlashTournamentRankRewardsViewController(int startingRank)
    {
      // GetRewardIndexForRank reads RewardSchedule, so tournament data must already be loadable
      // when the controller is constructed.
      _currentRewardIndex = GetRewardIndexForRank(startingRank);
    }

    string IFlashTournamentRankRewardsViewDataSource.RankLabelText
    {
      get
      {
        // The start comes from the current key, and the end is one less than the next key. With
        // keys [1, 2, 4, 11] and index 2, the start is 4 and the end is 10, so the range label is
        // used. At the last index there is no next key, so the fallback 2 gives an end of 1 and
        // the single-rank label is shown.
        int startingRank = RewardSchedule.Keys.GetValueOrDefault(_currentRewardIndex, 1);
        int endingRank = (RewardSchedule.Keys.GetValueOrDefault(_currentRewardIndex + 1, 2) - 1);
        if ((endingRank - startingRank) > 0)
        {
          string startingRankLabel = StringUtils.GetOrdinalNumber(startingRank);
          string endingRankLabel = StringUtils.GetOrdinalNumber(endingRank);
          return GameContextModel<AppStringsMessage, AppStrings>.Instance.StringForKey("FLASH_TOURNAMENT_REWARDS:RANK_RANGE_LABEL", startingRankLabel, endingRankLabel);
        }
        else
        {
          string rankLabel = StringUtils.GetOrdinalNumber(startingRank);
          return GameContextModel<AppStringsMessage, AppStrings>.Instance.StringForKey("FLASH_TOURNAMENT_REWARDS:RANK_LABEL", rankLabel);
        }
      }
    }

    private Schedule<int,List<IReward>> RewardSchedule
    {
      get
      {
        return TournamentData.RewardSchedule;
      }
    }

    private ITournamentRoomData TournamentData
    {
      get
      {
        // A new lookup happens on every get, so RewardSchedule and TournamentData are never cached
        // by this controller.
        var manager = TournamentManagerFactory.GetManager();
        return manager.LoadTournamentRoomByGroupId(GameContextModel<AppConstantsMessage, AppConstants>.Instance.FlashTournamentGroupId);
      }
    }
    
    public static void Present(FlashTournamentRankRewardsViewController controller, ViewPresentation mode)
    {
      // The request is stored on the controller so that Dismiss can cancel it and OnViewDismiss
      // can remove it later.
      controller._presentViewRequest = new PresentViewRequest(controller.ShowView, mode);
      controller._presentViewRequest.Push();
    }

    private void ShowView()
    {
      _presentViewRequest.ViewLoadRequest = ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>("FlashTournamentRankRewardsDialog", rd =>
      {
        _view = rd.GetComponent<FlashTournamentRankRewardsView>();
        _view.Configure(new FlashTournamentRankRewardsViewConfig
        {
          dataSource = this,
          viewDelegate = this,
        });
        
        // Expiry events are attached only once the dialog has loaded, so an expiry before then
        // does not call Dismiss.
        AttachToEvents();
        
        _reusableDialog = rd;
        _reusableDialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
        _reusableDialog.SubscribeToViewEvents(this);
        _reusableDialog.Show();
      });
    }

    private void Dismiss()
    {
      // Dismiss is reached from both the close button and tournament expiry. The null checks cover
      // a dismiss that happens before the dialog has finished loading.
      DetachFromEvents();
      if (_presentViewRequest != null)
      {
        _presentViewRequest.Cancel();
      }
      if (_reusableDialog != null)
      {
        _reusableDialog.Hide();
      }
    }

    void IViewDismissSubscriber.OnViewDismiss(GameObject view)
    {
      // This runs after the dialog hides. It unsubscribes first, then removes the request from
      // presentation and clears both references.
      _reusableDialog.UnsubscribeToViewEvents(this);
      _reusableDialog = null;
      _presentViewRequest.Remove();
      _presentViewRequest = null;
    }

    void IFlashTournamentRankRewardsViewDelegate.HandleCloseButtonPressed()
    {
      Dismiss();
    }

    void IFlashTournamentRankRewardsViewDelegate.HandlePreviousButtonPressed()
    {
      // The index is kept within 0 to Count-1 of the schedule keys, and the view re-reads
      // RankLabelText and the reward list through Refresh.
      _currentRewardIndex = MathUtils.Wrap(_currentRewardIndex - 1, 0, RewardSchedule.Keys.Count - 1);
      _view.Refresh();
    }
    
    void IFlashTournamentRankRewardsViewDelegate.HandleNextButtonPressed()
    {
      _currentRewardIndex = MathUtils.Wrap(_currentRewardIndex + 1, 0, RewardSchedule.Keys.Count - 1);
      _view.Refresh();
    }

    void IFlashTournamentRankRewardsViewDelegate.ConfigureRewardItemViewList(RewardItemViewList rewardItemViewList)
    {
      // The rewards shown are those for the tier's starting rank, for example position 4 for the
      // tier 4–10.
      var rank = RewardSchedule.Keys.GetValueOrDefault(_currentRewardIndex);
      var rewards = TournamentData.RewardForPosition(rank);
      rewardItemViewList.Configure(rewards.CreateItemViewDataSourceList());
    }

    void IEventListener<TournamentExpiredEvent>.OnEventReceived(TournamentExpiredEvent tournamentExpiredEvent)
    {
      Dismiss();
    }

    public void AttachToEvents()
    {
      EventManager.AttachListener<TournamentExpiredEvent>(this);
    }

    public void DetachFromEvents()
    {
      EventManager.DetachListener<TournamentExpiredEvent>(this);
    }

    /// <summary>
    /// Chooses the last tier whose starting key is at most the given rank, before any tier with an
    /// empty reward list. When no tier matches, it falls back to the second-to-last index, or 0
    /// when there are fewer than two keys.
    /// </summary>
    private int GetRewardIndexForRank(int rank)
    {
      // The tier holding the rank is the one before the first tier that starts above it.
      int index = RewardSchedule.Keys.IndexWhere(startingRank =>
      {
        // Example with keys [1, 2, 4, 11] and all tiers non-empty. For rank 5, the first key above
        // it is 11 at index 3, giving tier 2. For rank 0, index 0 matches and the result is -1, so
        // the fallback applies.
        return (rank < startingRank) || RewardSchedule.GetCurrentValue(startingRank).IsEmpty();
      }) - 1;
      if (index < 0)
      {
        // Mathf.Max keeps the result at 0 when the schedule has zero or one key.
        return Mathf.Max(0, RewardSchedule.Keys.Count - 2);
      }
      return index;
    }
  }
}
