/*
 * Shows the mystery-puzzle notice dialog for a bingo event and reacts to its main button and its
 * dismissal. Present queues ShowView with the presentation manager. ShowView pauses the main
 * canvas snapshot, reuses or creates the dialog, and sets this controller as the view's data
 * source and delegate. It then subscribes to view events and to event updates before showing the
 * dialog. On dismiss the controller records which notice was seen, leaves the presentation queue
 * and drops both subscriptions. The notice type given to the constructor picks the button text,
 * the seen callback, and whether the main button goes on to the lobby.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Game.UI;
using Belsavel.Game;
using Belsavel.LimitedTimeEvents;
using Belsavel.UI.Snapshotter;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game.BingoEvents
{
	public class MysteryPuzzleEventViewController : IMysteryPuzzleEventViewDelegate, IMysteryPuzzleEventViewDataSource, IViewEventSubscriber, IViewDismissSubscriber
	{
		public MysteryPuzzleEventViewController (ILimitedTimeEvent limitedTimeEvent, LimitedTimeEventNoticeType noticeType)
		{
			// The `as` cast gives null when the event is not a BingoEvent, and the BingoEvent
			// property then falls back to the active event.
			this._bingoEvent = limitedTimeEvent as BingoEvent;
			this._noticeType = noticeType;
		}

		private BingoEvent _bingoEvent;
		public BingoEvent BingoEvent
		{
			get
			{
				// Lazy fallback to the active event the user can join, cached once found; if that
				// is not a BingoEvent either, the field stays null and the lookup runs again on
				// the next read.
				if (this._bingoEvent == null) {
					this._bingoEvent = LimitedTimeEventManager.Instance.ActiveEventUserCanParticipateIn() as BingoEvent;
				}

				return this._bingoEvent;
			}
		}

		public long TimeLeft
		{
			// Clamped at zero, so an end time already passed shows zero: end 100 with now 130
			// gives 0, not -30.
			get { return Math.Max (0, this.BingoEvent.EndTime - TimeUtils.Now); }
		}

		public string BodyTextIncomplete
		{
			get { return this.BingoEvent.BodyTextIncomplete; }
		}

		public string ButtonText
		{
			get
			{
				// Only an expired notice gets the continue text; every other notice type gets the
				// play-now text.
				if (_noticeType == LimitedTimeEventNoticeType.EventNoticeTypeExpired) {
					return AppSharedStrings.GeneralTextContinue;
				}

				return AppSharedStrings.GeneralTextPlayNow;
			}
		}

		public LimitedTimeEventNoticeType CurrentState
		{
			get { return this._noticeType; }
		}

		private LimitedTimeEventNoticeType _noticeType;
		private MysteryPuzzleEventView _view;
		private ReusableDialog _reusableDialog;

		// Static methods

		public static void Present (MysteryPuzzleEventViewController controller, ViewPresentation viewPresentation)
		{
			// ShowView is wrapped in an action and pushed, so the presentation manager decides
			// when it runs according to viewPresentation.
			var presentCompleteAction = new LimitedTimeEventsPresentCompleteViewAction<MysteryPuzzleEventViewController> (controller.ShowView);
			ViewPresentationManager.Instance.Push (presentCompleteAction, viewPresentation);
		}

		private void ShowView ()
		{
			MainCanvasSnapshotter.PauseAndDisplay ();
			ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog> ("MysteryPuzzleEventDialog", (ReusableDialog reusableDialog) => {
				// The dialog and view are kept for ConfigureView, OnViewDismiss and
				// HandleMainButtonPressed, all of which expect this callback to have run first.
				this._reusableDialog = reusableDialog;
				this._view = reusableDialog.GetComponent<MysteryPuzzleEventView> ();
				this.ConfigureView ();
				reusableDialog.SubscribeToViewEvents (this);
				reusableDialog.GetOrAddComponent<AndroidBackDefaultHideBehavior> ();
				reusableDialog.GetOrAddComponent<SnapshotRemovalBehavior> ();
				// Matched by the removal in OnViewDismiss; both use the same method group, so the
				// unsubscribe finds this handler.
				BingoEventDelegate.OnLimitedTimeEventUpdated += HandleOnLimitedTimeEventUpdated;
				reusableDialog.Show ();
			});
		}

		private void ConfigureView ()
		{
			// Update notifications can arrive before the dialog callback has set the view, so
			// configuring is skipped until then.
			if (this._view == null) {
				return;
			}

			this._view.Configure (new MysteryPuzzleEventViewConfig {
				viewDataSource = this,
				viewDelegate = this
			});
		}

		// IViewDismissSubscriber implementation

		public void OnViewDismiss (UnityEngine.GameObject view)
		{
			this.UpdateDialogSeenState ();

			// Removes by ShowView, the same method that Present wrapped in the queued action.
			ViewPresentationManager.Instance.Remove (this.ShowView);
			this._reusableDialog.UnsubscribeToViewEvents (this);
			BingoEventDelegate.OnLimitedTimeEventUpdated -= HandleOnLimitedTimeEventUpdated;
		}

		private void UpdateDialogSeenState ()
		{
			// Each of the three notice types maps to its own manager callback; any other notice
			// type records nothing.
			if (this._noticeType == LimitedTimeEventNoticeType.EventNoticeTypeIntro) {
				LimitedTimeEventManager.Instance.OnEventIntroDialogSeen (this.BingoEvent);
			}

			if (_noticeType == LimitedTimeEventNoticeType.EventNoticeTypeAlmostExpired) {
				LimitedTimeEventManager.Instance.OnEventAlmostExpiredDialogSeen (this.BingoEvent);
			}

			if (_noticeType == LimitedTimeEventNoticeType.EventNoticeTypeExpired) {
				LimitedTimeEventManager.Instance.OnEventExpiredDialogSeen (this.BingoEvent);
			}
		}

		// Configuration

		public bool IsNoticeTypeActive (LimitedTimeEventNoticeType noticeType)
		{
			return this._noticeType == noticeType;
		}

		// Events

		public void HandleMainButtonPressed ()
		{
			// The manager hears of the press before the dialog hides; expired notices stop there,
			// others move to the highest lobby room only while the world map is showing.
			LimitedTimeEventManager.Instance.OnEventNoticeOKButtonPressed (BingoEvent);
			this._reusableDialog.Hide ();

			if (_noticeType == LimitedTimeEventNoticeType.EventNoticeTypeExpired) {
				return;
			}

			if (ApplicationController.Instance.IsInWorldMap) {
				var goToHighestRoomInLobbyAction = new GameActionGoToHighestRoomLobbyInWorld ();
				goToHighestRoomInLobbyAction.Execute ();
			}
		}

		// Notifications

		private void HandleOnLimitedTimeEventUpdated (bool forceUpdate, ILimitedTimeEventDelegate lteDelegate)
		{
			if (this._view == null) {
				return;
			}

			// Reconfiguring makes the view read this data source again; the seen state is then
			// recorded again, so a seen callback can fire more than once for one showing.
			this.ConfigureView ();
			this.UpdateDialogSeenState ();
		}
	}
}
