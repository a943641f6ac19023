/*
 * Drives the introductory dialog for a flash tournament. Present queues ShowView with the
 * presentation manager, and ShowView reuses or creates the dialog and configures its view with
 * this object as data source and delegate. Properties query the tournament manager on each read.
 * Play Now takes a world-map user into the tournament room while the event is live. Dismissal
 * records the intro as seen for the bingo event, broadcasts a closed event, removes ShowView and
 * releases the dialog reference.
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
    public class FlashTournamentIntroViewController : IFlashTournamentIntroViewDataSource, IFlashTournamentIntroViewDelegate, IViewEventSubscriber, IViewDismissSubscriber
    {
        private ReusableDialog _reusableDialog;
        private FlashTournamentIntroView _view;
        /// <summary>
        /// Taken from the constructor when it is a BingoEvent, and filled lazily by the BingoEvent
        /// property otherwise.
        /// </summary>
        private BingoEvent _bingoEvent;

        public FlashTournamentIntroViewController(ILimitedTimeEvent limitedTimeEvent)
        {
            _bingoEvent = limitedTimeEvent as BingoEvent;
        }

        public string BracketName
        {
            get
            {
                // Formats the header-name string with the bracket's inner-shadow colour and
                // bracket name as its two arguments.
                return GameContextModel<Core.GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("FLASH_TOURNAMENT:HEADER_NAME", FlashTournamentManagerFactory.GetManager().BracketNameInnerShadowColor, FlashTournamentManagerFactory.GetManager().BracketName);
            }
        }

        public string Body
        {
            get
            {
                return GameContextModel<Core.GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("FLASH_TOURNAMENT:INTRO:BODY", FlashTournamentManagerFactory.GetManager().BracketNameInnerShadowColor, FlashTournamentManagerFactory.GetManager().BracketName);
            }
        }

        /// <summary>
        /// Read from the manager at call time. The view passes it to its countdown once, during
        /// Configure.
        /// </summary>
        public long TimeLeft
        {
            get { return FlashTournamentManagerFactory.GetManager().EventTimeLeft; }
        }

        public IList<RewardItemViewDataSource> RewardItemDataSourceList
        {
            get
            {
                // Grand-prize and first-place rewards are merged by CombineRewards before being
                // turned into view item data sources.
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
                // A fresh room load on each access, keyed by the flash tournament group id from
                // the app constants.
                return FlashTournamentManagerFactory.GetManager().LoadTournamentRoomByGroupId(GameContextModel<AppConstantsMessage, AppConstants>.Instance.FlashTournamentGroupId);
            }
        }

        /// <summary>
        /// Private here, used only by OnViewDismiss and HandlePlayNowPressed. A null lookup result
        /// is retried on the next read.
        /// </summary>
        private BingoEvent BingoEvent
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

        public static void Present(FlashTournamentIntroViewController viewController, ViewPresentation viewPresentation)
        {
            // Nothing is built yet; the presentation manager runs ShowView when it reaches this
            // action.
            LimitedTimeEventsPresentCompleteViewAction<FlashTournamentIntroViewController> viewAction =
                new LimitedTimeEventsPresentCompleteViewAction<FlashTournamentIntroViewController>(viewController.ShowView);
            ViewPresentationManager.Instance.Push(viewAction, viewPresentation);
        }

        private void ShowView()
        {
            // Pauses and displays the main canvas snapshot; the dialog gets
            // SnapshotRemovalBehavior below.
            MainCanvasSnapshotter.PauseAndDisplay();

            ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>("FlashTournamentEventIntroDialog", (dialog) =>
                {
                    _reusableDialog = dialog;
                    _view = _reusableDialog.GetComponent<FlashTournamentIntroView>();

                    _view.Configure(new FlashTournamentIntroViewConfig()
                        {
                            dataSource = this, 
                            viewDelegate = this,
                        });

                    // The subscription routes the dialog's dismissal to OnViewDismiss.
                    _reusableDialog.SubscribeToViewEvents(this);
                    _reusableDialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                    _reusableDialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                    _reusableDialog.Show();
                });
        }

        /// <summary>
        /// Marks the intro dialog as seen, broadcasts the closed event, removes ShowView, then
        /// unsubscribes and clears the dialog reference.
        /// </summary>
        public void OnViewDismiss(GameObject view)
        {
            ManagedSingleton<LimitedTimeEventManager>.Instance.OnEventIntroDialogSeen(BingoEvent);
            EventManager.Broadcast(new AppLimitedTimeDialogClosedEvent());
            ViewPresentationManager.Instance.Remove(ShowView);

            _reusableDialog.UnsubscribeToViewEvents(this);
            _reusableDialog = null;
        }

        public void HandlePlayNowPressed()
        {
            // Enters the tournament room only from the world map and only while the bingo event is
            // not expired. The dialog is hidden either way.
            if (ApplicationController.Instance.IsInWorldMap && !BingoEvent.IsExpiredEvent())
            {
                ApplicationController.Instance.GoToBingoRoom(TournamentData.RoomId);
            }

            _reusableDialog.Hide();
        }
    }
}
