using System;
using System.Collections.Generic;

namespace Belsavel.Game
{
  using Core;
  using Belsavel.Quests;
  using Belsavel.Quests.Collections;
  using Belsavel.UI;

  /// <summary>
  /// Chooses which quest intro, complete and complete-slider views to present, reacting to
  /// QuestManager and VisibleQuestList events once Initialize has subscribed.
  /// </summary>
  public class QuestUIManager : IQuestUIManager
  {
    /// <summary>
    /// Created on first read of Instance and reused for every later read.
    /// </summary>
    private static IQuestUIManager _instance;
    private QuestCacheTracker _questCacheTracker = new QuestCacheTracker();
    /// <summary>
    /// Stays null until the first completed quest without a mandatory intro view reaches
    /// ShowQuestCompleted.
    /// </summary>
    private List<IQuest> _completeSliderQuestList;
    /// <summary>
    /// Starts as an empty lambda so it can be invoked without a null check.
    /// </summary>
    public static Action<IQuest> OnQuestNewlyCompleted = (e) => {};

    public QuestUIManager() {
    }

    public static IQuestUIManager Instance
    {
      get
      {
        if (_instance == null)
        {
          _instance = new QuestUIManager();
        }

        return _instance;
      }
    }

    public HashSet<IQuest> NewlyCompletedQuests
    {
      get { return _questCacheTracker.CompletedQuests; }
    }

    /// <summary>
    /// Starts the tracker that fills NewlyCompletedQuests; disposing the handle returned by
    /// Initialize stops it again.
    /// </summary>
    public void PreInitialzeSetup()
    {
      _questCacheTracker.StartListeningForQuestCompletion();
    }

    /// <summary>
    /// Only non-cross-promo quests are handled here; those are left to OnQuestListUpdated. A quest
    /// gets its intro only if it is new, not yet completable and has a mandatory intro view. If it
    /// started less than QuestIntroPopupTimeCutoff ago, the intro is shown; otherwise it is only
    /// marked seen, so that stale intro is never shown later. Every already-completed quest is then
    /// flagged SeenComplete, and listeners are attached last. The returned handle detaches them and
    /// stops the tracker.
    /// </summary>
    public IDisposable Initialize()
    {
      for (var i = 0; i < VisibleQuestList.Instance.QuestList.Count; i++)
      {
        var quest = VisibleQuestList.Instance.QuestList[i];

        if (quest.IsCrossPromoQuest)
        {
          continue;
        }

        if (HasNewIncompleteMandatoryIntroView(quest))
        {
          var questProgress = Core.GameContext.QuestProgressDictionary.Instance.GetProgressForQuest(quest.Id);

          var timeSinceQuestStarted = TimeUtils.Now - questProgress.startTime;
          var acceptableQuestIntroPopupTime = AppConstants.Instance.QuestIntroPopupTimeCutoff;

          // Both values are in the units TimeUtils.Now uses. With a cutoff of 10, a quest started
          // 4 ago shows its intro, while one started 12 ago is only marked seen.
          if (timeSinceQuestStarted < acceptableQuestIntroPopupTime)
          {
            ShowIntroView(quest);
          }
          else
          {
            MarkQuestSeen(quest);
          }
        }
      }

      foreach (var completedQuest in QuestManager.Instance.GetCompletedQuests())
      {
        var completeQuest = completedQuest.Value;
        if (!completeQuest.SeenComplete)
        {
          completeQuest.SeenComplete = true;
        }
      }

      AddListeners();

      return new Unsubscriber(RemoveListeners, _questCacheTracker);
    }

    public void ClearCompleteSliderViewQueue()
    {
      if (_completeSliderQuestList != null)
      {
        _completeSliderQuestList.Clear();
      }
    }

    public void MarkQuestSeen(IQuest quest)
    {
      quest.IsNew = false;
    }

    public void MarkQuestCompleteSeen(IQuest quest)
    {
      quest.SeenComplete = true;
      OnQuestNewlyCompleted(quest);
    }

    public void ClearCompletedQuests()
    {
      _questCacheTracker.ClearCompletedQuests();
      // A NullQuest is sent instead of null, so handlers always receive a quest object after the
      // list is cleared.
      OnQuestNewlyCompleted(new NullQuest());
    }

    private void AddListeners()
    {
      QuestManager.OnQuestComplete += OnQuestCompleted;
      QuestManager.OnQuestStarted += OnQuestStarted;
      VisibleQuestList.OnVisibleQuestListReset += OnQuestListUpdated;
    }

    private void RemoveListeners()
    {
      QuestManager.OnQuestComplete -= OnQuestCompleted;
      QuestManager.OnQuestStarted -= OnQuestStarted;
      VisibleQuestList.OnVisibleQuestListReset -= OnQuestListUpdated;
    }

    private void OnQuestStarted(IQuest quest)
    {
      if (HasNewIncompleteMandatoryIntroView(quest))
      {
        ShowIntroView(quest);
      }
    }

    private void OnQuestCompleted(IQuest quest)
    {
      ShowQuestCompleted(quest);
    }

    /// <summary>
    /// Cross-promo quests skipped by Initialize get their intro here whenever the visible list is
    /// reset.
    /// </summary>
    private void OnQuestListUpdated()
    {
      // check for crosspromo quest starts
      for (var i = 0; i < VisibleQuestList.Instance.QuestList.Count; i++)
      {
        var quest = VisibleQuestList.Instance.QuestList[i];

        if (quest.IsCrossPromoQuest && HasNewIncompleteMandatoryIntroView(quest))
        {
          ShowIntroView(quest);
        }
      }
    }

    /// <summary>
    /// Returns false when CanShowQuestCompleted rejects the quest. A quest with a mandatory intro
    /// view gets the full complete view. Any other quest goes into the slider list, and the slider
    /// is started here only when that list was empty beforehand.
    /// </summary>
    private bool ShowQuestCompleted(IQuest quest)
    {
      if (!CanShowQuestCompleted(quest))
      {
        return false;
      }

      if (HasMandatoryIntroView(quest))
      {
        ShowCompleteView(quest);
      }
      else
      {
        if (_completeSliderQuestList == null)
        {
          _completeSliderQuestList = new List<IQuest>();
        }
        var hasCompleteQuests = _completeSliderQuestList.Count > 0;
        // Quests are inserted at the front while ShowCompleteSliderView takes from the end, so the
        // earliest queued quest is presented first.
        _completeSliderQuestList.Insert(0, quest);

        if (!hasCompleteQuests)
        {
          ShowCompleteSliderView();
        }
      }

      return true;
    }

    /// <summary>
    /// Root quests always pass. Any other quest is blocked only when it is expired and has no
    /// expired view.
    /// </summary>
    private bool CanShowQuestCompleted(IQuest quest)
    {
      if (quest.IsRoot())
      {
        return true;
      }

      if (quest.IsExpired && !quest.HasExpiredView)
      {
        return false;
      }

      return true;
    }

    private void ShowIntroView(IQuest quest)
    {
      QuestIntroViewController.Present(new QuestIntroViewController(quest), ViewPresentation.Background);
    }

    private void ShowCompleteView(IQuest quest)
    {
      QuestCompleteViewController.Present(new QuestCompleteViewController(quest), ViewPresentation.Background);
    }

    private void ShowCompleteSliderView()
    {
      if (_completeSliderQuestList.Count > 0)
      {
        var quest = _completeSliderQuestList.GetLast();
        // The controller is given this method as its callback so it can present the next queued
        // quest.
        QuestCompleteSliderViewController.Present(new QuestCompleteSliderViewController(quest, ShowCompleteSliderView), ViewPresentation.Background);
        // Removes the entry just presented, which is the same one GetLast returned.
        _completeSliderQuestList.RemoveAt(_completeSliderQuestList.Count - 1);
      }
    }

    /// <summary>
    /// The checks run in order: new, has an intro view, cannot yet complete, intro marked
    /// mandatory. A quest that is already completable never gets its intro.
    /// </summary>
    private bool HasNewIncompleteMandatoryIntroView(IQuest quest)
    {
      if (!quest.IsNew)
      {
        return false;
      }

      if (!HasIntroView(quest))
      {
        return false;
      }

      if (quest.CanComplete())
      {
        return false;
      }

      var introView = quest.GetData().introView;

      return introView.mandatory;
    }

    /// <summary>
    /// Returns false for a null quest or null quest data instead of throwing.
    /// </summary>
    private bool HasIntroView(IQuest quest)
    {
      if (quest == null)
      {
        return false;
      }

      var questData = quest.GetData();

      if (questData == null)
      {
        return false;
      }

      return (questData.introView != null);
    }

    private bool HasMandatoryIntroView(IQuest quest)
    {
      if (!HasIntroView(quest))
      {
        return false;
      }

      var introView = quest.GetData().introView;

      return introView.mandatory;
    }

    /// <summary>
    /// Dispose first detaches the event handlers, then stops the completion tracker.
    /// </summary>
    private class Unsubscriber : IDisposable
    {
      private Action _onRemoveListeners;
      private QuestCacheTracker _questCompleteTracker;

      public Unsubscriber(Action onRemoveListeners, QuestCacheTracker questCompleteTracker)
      {
        _onRemoveListeners = onRemoveListeners;
        _questCompleteTracker = questCompleteTracker;
      }

      public void Dispose()
      {
        _onRemoveListeners();
        _questCompleteTracker.StopListentingForQuestCompletion();
      }
    }
  }
}
