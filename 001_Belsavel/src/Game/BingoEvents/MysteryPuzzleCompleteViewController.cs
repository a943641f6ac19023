/*
 * Drives the solved mystery puzzle dialog, acting as both data source and delegate for
 * MysteryPuzzleCompleteView. Present wraps ShowView in a
 * LimitedTimeEventsPresentCompleteViewAction and pushes it onto the presentation queue. ShowView
 * pauses the main canvas snapshot, then reuses or creates the dialog, configures it, subscribes to
 * its events, adds back-button and snapshot-removal behaviours and shows it. The main button
 * reports the notice as acknowledged, collects the event's completed rewards and hides the dialog.
 * Dismissal broadcasts the closed event, drops any queued action for ShowView and unsubscribes.
 */
using Belsavel.Core;
using Belsavel.Events;
using Belsavel.Game.Events;
using Belsavel.Game.UI;
using Belsavel.LimitedTimeEvents;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using UnityEngine;

namespace Belsavel.Game.BingoEvents
{
    public class MysteryPuzzleCompleteViewController : IMysteryPuzzleCompleteViewDelegate, IMysteryPuzzleCompleteViewDataSource, IViewEventSubscriber, IViewDismissSubscriber
    {
        private BingoEvent _bingoEvent;
        private MysteryPuzzleCompleteView _view;
        private ReusableDialog _reusableDialog;

        public MysteryPuzzleCompleteViewController(ILimitedTimeEvent limitedTimeEvent)
        {
            // If the event passed in is not a BingoEvent, the field stays null and the BingoEvent
            // property looks up the active event later.
            _bingoEvent = limitedTimeEvent as BingoEvent;
        }

        public string SolvedPuzzleText { get { return BingoEvent.BodyTextComplete; } }
        public string TableauImage { get { return BingoEvent.MysteryPuzzleTableauImage; } }

        public BingoEvent BingoEvent
        {
            get
            {
                if (_bingoEvent == null)
                {
                    // The active event is cached once found; if it is not a BingoEvent, the field
                    // stays null and the lookup repeats on the next read.
                    _bingoEvent = ManagedSingleton<LimitedTimeEventManager>.Instance.ActiveEventUserCanParticipateIn() as BingoEvent;
                }

                return _bingoEvent;
            }
        }

        public static void Present(MysteryPuzzleCompleteViewController controller, ViewPresentation viewPresentation)
        {
            var presentCompleteViewAction = new LimitedTimeEventsPresentCompleteViewAction<MysteryPuzzleCompleteViewController>(controller.ShowView);
            ViewPresentationManager.Instance.Push(presentCompleteViewAction, viewPresentation);
        }

        private void ShowView()
        {
            MainCanvasSnapshotter.PauseAndDisplay();
            ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>("MysteryPuzzleFinalTableauDialog", (reusableDialog) =>
                {
                    _reusableDialog = reusableDialog;
                    _view = reusableDialog.GetComponent<MysteryPuzzleCompleteView>();
                    _view.Configure(new MysteryPuzzleCompleteViewConfig
                        {
                            viewDataSource = this,
                            viewDelegate = this
                    });

                    reusableDialog.SubscribeToViewEvents(this);
                    reusableDialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                    reusableDialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                    reusableDialog.Show();
                });
        }

        public void OnViewDismiss(GameObject view)
        {
            EventManager.Broadcast(new AppLimitedTimeDialogClosedEvent());
            // ShowView here equals the delegate pushed in Present only because both come from this
            // same controller, and the action's Equals also compares PresentationAction.
            ViewPresentationManager.Instance.Remove(ShowView);
            _reusableDialog.UnsubscribeToViewEvents(this);
        }

        public void HandleMainButtonPressed()
        {
            // The notice is acknowledged before the completed rewards are collected, and the
            // dialog is hidden only after both calls.
            ManagedSingleton<LimitedTimeEventManager>.Instance.OnEventNoticeOKButtonPressed(BingoEvent);
            ManagedSingleton<LimitedTimeEventManager>.Instance.CollectEventCompletedRewards(BingoEvent.EventId);
            _reusableDialog.Hide();
        }
    }
}
