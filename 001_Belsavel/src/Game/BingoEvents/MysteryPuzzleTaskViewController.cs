/*
 * Drives the main mystery puzzle dialog for a bingo event, serving as both data source and
 * delegate for MysteryPuzzleTaskView. CurrentTaskIndex tracks which task tab is on view, which can
 * lag behind the event's current task. RefreshPuzzle gives the puzzle controller the owned and
 * recently rewarded payouts and then clears that registry. When the puzzle finishes, the view
 * refreshes and HandleTaskCompletedIfNecessary runs. A completable current task presents a win
 * view; closing it reports the task done and either hides the dialog or moves to the next tab.
 * Dismissal records the main dialog as seen, broadcasts a close event and unsubscribes.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Events;
using Belsavel.Game.Events;
using Belsavel.Game.UI;
using Belsavel.Game;
using Belsavel.LimitedTimeEvents;
using Belsavel.UI.Snapshotter;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game.BingoEvents
{
	public class MysteryPuzzleTaskViewController : IMysteryPuzzleTaskViewDelegate, IMysteryPuzzleTaskViewDataSource, IViewEventSubscriber, IViewDismissSubscriber
	{
		public MysteryPuzzleTaskViewController (ILimitedTimeEvent limitedTimeEvent)
		{
			// A non-BingoEvent argument leaves the field null, so the BingoEvent property looks up
			// the active event instead.
			this._bingoEvent = limitedTimeEvent as BingoEvent;
			// Starts on the player's current task; reads through the BingoEvent property so the
			// active event is used when none was given.
			CurrentTaskIndex = BingoEvent.GetEventProgress ().CurrentTaskIndex;
		}

		// IMysteryPuzzleTaskViewDataSource implementation

		public long TimeLeft
		{
			// Clamped at zero, so an end time already passed reads as 0 rather than a negative
			// value.
			get { return Math.Max (0, this.BingoEvent.EndTime - TimeUtils.Now); }
		}

		public string ClueLabel
		{
			get
			{
				// A task that is not a BingoEventTask gives an empty clue instead of an error.
				var task = CurrentTask as BingoEventTask;
				if (task == null) {
					return string.Empty;
				}
	
				if (task.CanCompleteTask ()) {
					return task.BodyTextComplete;
				}
				else {
					return task.BodyTextIncomplete;
				}
			}
		}

		public string CompletePuzzleImage
		{
			get
			{
				var task = CurrentTask as BingoEventTask;
				if (task == null) {
					return string.Empty;
				}
				
				return task.MysteryPuzzleImageName;
			}
		}

		public bool ShouldShowPuzzle
		{
			get
			{
				// The puzzle stays shown while the task is unfinished, or while recent rewards
				// still wait to be played into it; only a completable task with no pending rewards
				// shows the finished image.
				return !CurrentTask.CanCompleteTask() || BingoEventRecentRewardsRegistry.HasRecentlyRewardedPayouts();
			}
		}

		// Accessors

		public int CurrentTaskIndex { get; private set; }

		private BingoEvent _bingoEvent;
		public BingoEvent BingoEvent
		{
			get
			{
				// Lazy fallback to the active joinable event; a non-bingo result leaves the field
				// null, and the lookup repeats on the next read.
				if (this._bingoEvent == null) {
					this._bingoEvent = LimitedTimeEventManager.Instance.ActiveEventUserCanParticipateIn() as BingoEvent;
				}
				
				return this._bingoEvent;
			}
		}

		public ILimitedTimeEventTask CurrentTask
		{
			// Follows the viewed tab, which after a tab press may be an earlier task than the
			// event's current one.
			get { return BingoEvent.GetTaskAtIndex (CurrentTaskIndex); }
		}

		private ReusableDialog _reusableDialog;
		private MysteryPuzzleTaskView _view;

		// Static methods

		public static void Present (MysteryPuzzleTaskViewController controller, ViewPresentation viewPresentation)
		{
			var presentCompleteAction = new LimitedTimeEventsPresentCompleteViewAction<MysteryPuzzleTaskViewController> (controller.ShowView);
			ViewPresentationManager.Instance.Push (presentCompleteAction, viewPresentation);
		}

		private void ShowView ()
		{
			MainCanvasSnapshotter.PauseAndDisplay ();
			ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog> ("MysteryPuzzleDialog", (ReusableDialog reusableDialog) => {
				this._reusableDialog = reusableDialog;
				this._view = reusableDialog.GetComponent<MysteryPuzzleTaskView> ();
				// Configure refreshes the view immediately, so it reads this data source while
				// still inside the dialog callback.
				this._view.Configure (new MysteryPuzzleTaskViewConfig {
					viewDataSource = this,
					viewDelegate = this
				});
				reusableDialog.SubscribeToViewEvents (this);
				reusableDialog.GetOrAddComponent<AndroidBackDefaultHideBehavior> ();
				reusableDialog.GetOrAddComponent<SnapshotRemovalBehavior> ();

				reusableDialog.Show ();
			});
		}

		private void RefreshView ()
		{
			if (this._view == null) {
				return;
			}

			// Refresh redraws the labels and tabs; RefreshPuzzle then either replays the puzzle or
			// checks whether the task is done.
			this._view.Refresh ();
			this._view.RefreshPuzzle ();
		}

		// IViewDismissSubscriber implementation

		public void OnViewDismiss (UnityEngine.GameObject view)
		{
			LimitedTimeEventManager.Instance.OnEventMainDialogSeen (this.BingoEvent);
			EventManager.Broadcast<AppLimitedTimeDialogClosedEvent> (new AppLimitedTimeDialogClosedEvent());

			// Removes by ShowView, the method that Present wrapped and queued.
			ViewPresentationManager.Instance.Remove (this.ShowView);
			this._reusableDialog.UnsubscribeToViewEvents (this);
		}

		// Events

		public void HandleMainButtonPressed ()
		{
			// This dialog hides before telling the manager, and it has no expired-notice exit,
			// unlike the notice controller.
			this._reusableDialog.Hide ();

			LimitedTimeEventManager.Instance.OnEventNoticeOKButtonPressed (this.BingoEvent);
			if (ApplicationController.Instance.IsInWorldMap) {
				var goToHighestRoomInLobbyAction = new GameActionGoToHighestRoomLobbyInWorld ();
				goToHighestRoomInLobbyAction.Execute ();
			}
		}

		public void HandleTabButtonPressed (int tabIndex)
		{
			// Tabs past the event's current task are locked: with current task 1, pressing tab 2
			// does nothing, while tabs 0 and 1 switch the view.
			if (BingoEvent.GetCurrentTask().TaskIndex < tabIndex) {
				return;
			}

			this.CurrentTaskIndex = tabIndex;
			this.RefreshView ();
		}

		public void RefreshPuzzle (MysteryPuzzleCollectionController puzzleController, Action handlePuzzleShowEndComplete)
		{
			var task = this.BingoEvent.GetTaskAtIndex (CurrentTaskIndex) as BingoEventTask;
			if (task == null) {
				return;
			}

			// Starting from an empty lambda lets += build a chain that runs the view refresh first
			// and then the completion check.
			Action handleShowEnd = () => {};
			handleShowEnd += handlePuzzleShowEndComplete;
			handleShowEnd += this.HandleTaskCompletedIfNecessary;

			var recentPayouts = BingoEventRecentRewardsRegistry.GetRecentlyRewardedPayouts ();
			puzzleController.Configure (new MysteryPuzzleCollectionControllerConfig {
				payoutsOwned = task.PayoutsOwned,
				recentPayoutRewards = recentPayouts,
				puzzleTextureName = task.MysteryPuzzleImageName,
				showEndComplete = handleShowEnd
			});

			// Cleared after being handed over, so a later refresh finds no pending rewards and
			// ShouldShowPuzzle then depends on task completion alone.
			BingoEventRecentRewardsRegistry.ClearRecentlyRewardedPayouts ();
		}

		public void RefreshTabs (MysteryPuzzleTab[] tabs)
		{
			for (int i = 0; i < tabs.Length; i++) {
				// Tab i shows task i; a tab whose task is not a BingoEventTask keeps its previous
				// state.
				var task = this.BingoEvent.GetTaskAtIndex (i) as BingoEventTask;
				if (task == null) {
					continue;
				}

				// For example, 3 payouts owned of 5 needed gives the text "3/5".
				var progressText = string.Format ("{0}/{1}", task.PayoutsOwned.Count, task.PayoutsNeeded.Count);
				tabs [i].Configure (new MysteryPuzzleTabConfig {
					IsSelected = this.CurrentTaskIndex == i,
					IsLocked = this.BingoEvent.GetEventProgress ().CurrentTaskIndex < i,
					IsComplete = task.CanCompleteTask (),
					ProgressText = progressText,
				});
			}
		}

		public void HandleTaskCompletedIfNecessary ()
		{
			// Checks the event's current task, not the tab on view, so it can fire while an
			// earlier tab is shown.
			var task = BingoEvent.GetCurrentTask ();
			if (!task.CanCompleteTask ()) {
				return;
			}

			var currencyAmount = (int)task.GetCurrencyRewardAmount ().Amount;
			var rewardImageUrl = task.GetCurrencyRewardImage ();
			var winViewController = new ScratcherWinViewController (rewardImageUrl, currencyAmount, AppSharedStrings.GeneralTextCongratulations, this.HandleOnRewardsViewDismissed); 
			ScratcherWinViewController.Present (winViewController, ViewPresentation.Immediate);
		}

		private void HandleOnRewardsViewDismissed ()
		{
			// The manager records the task first; if the whole event can then complete, the dialog
			// hides, otherwise the next tab opens, subject to the lock check in
			// HandleTabButtonPressed.
			LimitedTimeEventManager.Instance.HandleTaskCompletedInEvent (this.BingoEvent);
			if (LimitedTimeEventManager.Instance.CanCompleteEvent (this.BingoEvent)) {
				this._reusableDialog.Hide ();
			} else {
				HandleTabButtonPressed (CurrentTaskIndex + 1);
			}
		}
	}
}
