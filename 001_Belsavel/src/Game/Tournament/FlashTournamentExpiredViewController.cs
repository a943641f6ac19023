/*
 * Drives the dialog shown once a flash tournament has ended. Present queues ShowView, which reuses
 * or creates the dialog and configures its view with this object as data source and delegate. The
 * body text has three variants that depend on how the user took part. Play Now sends the user back
 * to the world map. Dismissal marks the expired dialog as seen, broadcasts a closed event, removes
 * ShowView from the presentation manager and releases the dialog.
 */
using System.Collections;
using System.Collections.Generic;
using Belsavel.Game.BingoEvents;
using Belsavel.Game.Events;
using Belsavel.Game.UI;
using Belsavel.LimitedTimeEvents;
using Belsavel.Rewards;
using Belsavel.UI.Snapshotter;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Events;
using Belsavel.UI;

namespace Belsavel.Game.Tournament
{
    public class FlashTournamentExpiredViewController : IFlashTournamentExpiredViewDataSource, IFlashTournamentExpiredViewDelegate, IViewEventSubscriber, IViewDismissSubscriber
    {
        /// <summary>
        /// Set in the ShowView callback and cleared in OnViewDismiss. HandlePlayNowPressed relies
        /// on it being set.
        /// </summary>
        private ReusableDialog _reusableDialog;
        private FlashTournamentExpiredView _view;
        private BingoEvent _bingoEvent;

        public FlashTournamentExpiredViewController(ILimitedTimeEvent limitedTimeEvent)
        {
            // Null when the event is not a BingoEvent; the BingoEvent property then looks one up.
            _bingoEvent = limitedTimeEvent as BingoEvent;
        }

        public string Header
        {
            get
            {
                return GameContextModel<Core.GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("FLASH_TOURNAMENT:EXPIRED:HEADER", FlashTournamentManagerFactory.GetManager().BracketNameInnerShadowColor, FlashTournamentManagerFactory.GetManager().BracketName);
            }
        }

        public string Body
        {
            get
            {
                // The checks run in order. A user who never played gets NEVER_PLAYED. A user who
                // played and reached the final bracket gets PLAYED_LAST. Any other user who played
                // gets PLAYED_ANY. The final-bracket flag is only consulted after the played check
                // has passed.
                if (!FlashTournamentManagerFactory.GetManager().HasPlayedInEvent)
                {
                    return GameContextModel<Core.GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("FLASH_TOURNAMENT:EXPIRED_EVENT:BODY:NEVER_PLAYED", FlashTournamentManagerFactory.GetManager().BracketNameInnerShadowColor, FlashTournamentManagerFactory.GetManager().BracketName);
                }

                if (FlashTournamentManagerFactory.GetManager().HasPlayedInFinalBracket)
                {
                    return GameContextModel<Core.GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("FLASH_TOURNAMENT:EXPIRED_EVENT:BODY:PLAYED_LAST", FlashTournamentManagerFactory.GetManager().BracketNameInnerShadowColor, FlashTournamentManagerFactory.GetManager().BracketName);
                }

                return GameContextModel<Core.GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("FLASH_TOURNAMENT:EXPIRED_EVENT:BODY:PLAYED_ANY", FlashTournamentManagerFactory.GetManager().BracketNameInnerShadowColor, FlashTournamentManagerFactory.GetManager().BracketName);
            }
        }

        /// <summary>
        /// The view uses this to choose between its played and never-played containers. It agrees
        /// with the first branch of Body because both read the same manager flag.
        /// </summary>
        public bool HasUserPlayedInEvent
        {
            get { return FlashTournamentManagerFactory.GetManager().HasPlayedInEvent; }
        }

        public IList<RewardItemViewDataSource> RewardItemDataSourceList
        {
            get
            {
                // Merges the grand-prize and first-place rewards into one combined list of item
                // data sources.
                List<IReward> rewards = new List<IReward>();
                rewards.AddRangeIfNotNull(TournamentData.GrandPrizeReward);
                rewards.AddRangeIfNotNull(TournamentData.RewardForPosition(1));
                rewards = IRewardExtensions.CombineRewards(rewards);
                return TournamentRewardListExtensions.CreateItemViewDataSourceList(rewards);
            }
        }

        private ITournamentRoomData TournamentData
        {
            get
            {
                // Loads the room by the configured flash tournament group id on every access.
                return FlashTournamentManagerFactory.GetManager().LoadTournamentRoomByGroupId(GameContextModel<AppConstantsMessage, AppConstants>.Instance.FlashTournamentGroupId);
            }
        }

        /// <summary>
        /// Cached once non-null; otherwise it retries the active-event lookup on each read.
        /// </summary>
        public BingoEvent BingoEvent
        {
            get
            {
                if (_bingoEvent == null)
                {
                    _bingoEvent = ManagedSingleton<LimitedTimeEventManager>.Instance.ActiveEventUserCanParticipateIn() as BingoEvent;
                }

                return _bingoEvent;
            }
        }

        public static void Present(FlashTournamentExpiredViewController viewController, ViewPresentation viewPresentation)
        {
            // Wraps ShowView so the presentation manager decides when the dialog appears.
            LimitedTimeEventsPresentCompleteViewAction<FlashTournamentExpiredViewController> viewAction =
                new LimitedTimeEventsPresentCompleteViewAction<FlashTournamentExpiredViewController>(viewController.ShowView);
            ViewPresentationManager.Instance.Push(viewAction, viewPresentation);
        }

        private void ShowView()
        {
            // Pauses and displays the main canvas snapshot. SnapshotRemovalBehavior is attached to
            // the dialog below.
            MainCanvasSnapshotter.PauseAndDisplay();

            ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>("FlashTournamentEventOverDialog", (dialog) =>
                {
                    _reusableDialog = dialog;
                    _view = _reusableDialog.GetComponent<FlashTournamentExpiredView>();

                    // Configure reads the properties immediately, so header, body and rewards
                    // reflect the state at this moment.
                    _view.Configure(new FlashTournamentExpiredViewConfig()
                        {
                            dataSource = this, 
                            viewDelegate = this,
                        });

                    _reusableDialog.SubscribeToViewEvents(this);
                    _reusableDialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                    _reusableDialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                    _reusableDialog.Show();
                });
        }

        /// <summary>
        /// Reports the expired dialog as seen, not the almost-over or intro dialog, then follows
        /// the same close, remove and unsubscribe order as the other flash tournament dialogs.
        /// </summary>
        public void OnViewDismiss(GameObject view)
        {
            ManagedSingleton<LimitedTimeEventManager>.Instance.OnEventExpiredDialogSeen(BingoEvent);
            EventManager.Broadcast(new AppLimitedTimeDialogClosedEvent());
            ViewPresentationManager.Instance.Remove(ShowView);

            _reusableDialog.UnsubscribeToViewEvents(this);
            _reusableDialog = null;
        }

        public void HandlePlayNowPressed()
        {
            // Leaves a room for the world map when needed. It does nothing extra when the user is
            // already there, and it always hides the dialog.
            if (!ApplicationController.Instance.IsInWorldMap)
            {
                ApplicationController.Instance.GoToWorldMap();
            }

            _reusableDialog.Hide();
        }
    }
}
