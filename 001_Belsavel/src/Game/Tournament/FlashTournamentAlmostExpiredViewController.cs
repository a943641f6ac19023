/*
 * Drives the dialog shown when a flash tournament is close to ending. Present queues ShowView with
 * the presentation manager; when it runs, ShowView reuses or creates the dialog and configures its
 * view with this object as both data source and delegate. Each data-source property reads the
 * tournament manager or leaderboard manager again on every access, so the view gets whatever state
 * exists when it asks. A dismissal marks the almost-over dialog as seen for the bingo event,
 * broadcasts a closed event, takes ShowView out of the presentation manager and lets go of the
 * dialog.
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
    public class FlashTournamentAlmostExpiredViewController : IFlashTournamentAlmostExpiredViewDataSource, IFlashTournamentAlmostExpiredViewDelegate, IViewEventSubscriber, IViewDismissSubscriber
    {
        /// <summary>
        /// Assigned in the ShowView callback and cleared in OnViewDismiss. HandlePlayNowPressed
        /// reads it, so it must be set while the dialog is up.
        /// </summary>
        private ReusableDialog _reusableDialog;
        private FlashTournamentAlmostExpiredView _view;
        /// <summary>
        /// Holds the constructor's event when that event is a BingoEvent. The BingoEvent property
        /// fills it lazily otherwise.
        /// </summary>
        private BingoEvent _bingoEvent;

        public FlashTournamentAlmostExpiredViewController(ILimitedTimeEvent limitedTimeEvent)
        {
            // The `as` cast yields null for null or for any non-BingoEvent event, which leaves the
            // lookup to the BingoEvent getter.
            _bingoEvent = limitedTimeEvent as BingoEvent;
        }

        public string Header
        {
            get
            {
                // Formats the localized header with two arguments in order: the bracket's
                // inner-shadow colour, then the bracket name. The manager is fetched once per
                // argument.
                return GameContextModel<Core.GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("FLASH_TOURNAMENT:ALMOST_OVER:HEADER", FlashTournamentManagerFactory.GetManager().BracketNameInnerShadowColor, FlashTournamentManagerFactory.GetManager().BracketName);
            }
        }

        public string Body
        {
            get
            {
                return GameContextModel<Core.GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("FLASH_TOURNAMENT:ALMOST_OVER:BODY", FlashTournamentManagerFactory.GetManager().BracketNameInnerShadowColor, FlashTournamentManagerFactory.GetManager().BracketName);
            }
        }

        /// <summary>
        /// Read live from the manager, so each read gives the time remaining at that moment.
        /// </summary>
        public long TimeLeft
        {
            get { return FlashTournamentManagerFactory.GetManager().EventTimeLeft; }
        }

        public IList<RewardItemViewDataSource> RewardItemDataSourceList
        {
            get
            {
                // Gathers the grand-prize reward and the first-place reward into one list.
                // CombineRewards then merges them, and the result becomes the view's item data
                // sources.
                List<IReward> rewards = new List<IReward>();
                rewards.AddRangeIfNotNull(TournamentData.GrandPrizeReward);
                rewards.AddRangeIfNotNull(TournamentData.RewardForPosition(1));
                rewards = IRewardExtensions.CombineRewards(rewards);
                return TournamentRewardListExtensions.CreateItemViewDataSourceList(rewards);
            }
        }

        public bool HasPlayed
        {
            get
            {
                // The bracket id comes from the room that TournamentData loads afresh on this
                // read.
                int flashBracketId = TournamentData.TournamentId.FlashBracketId;
                return FlashTournamentLeaderboardManagerLocator.GetManager().GetUserLeaderboardData(flashBracketId).HasPlayed;
            }
        }

        /// <summary>
        /// Team one is the user's team. This is true when the user's team id equals the winning
        /// team id for the bracket.
        /// </summary>
        public bool IsTeamOneWinning
        {
            get
            {
                int flashBracketId = TournamentData.TournamentId.FlashBracketId;
                return FlashTournamentLeaderboardManagerLocator.GetManager().GetUserTeamId(flashBracketId) ==
                       FlashTournamentLeaderboardManagerLocator.GetManager().GetWinningTeamId(flashBracketId);
            }
        }

        /// <summary>
        /// Team two is the other team. If the winning id matches neither team id, both winning
        /// properties are false.
        /// </summary>
        public bool IsTeamTwoWinning
        {
            get
            {
                int flashBracketId = TournamentData.TournamentId.FlashBracketId;
                return FlashTournamentLeaderboardManagerLocator.GetManager().GetOtherTeamId(flashBracketId) ==
                       FlashTournamentLeaderboardManagerLocator.GetManager().GetWinningTeamId(flashBracketId);
            }
        }

        public string TeamOneScore
        {
            get
            {
                // Looks up the user's team id for the bracket, then that team's total score, and
                // returns it as plain decimal text.
                int flashBracketId = TournamentData.TournamentId.FlashBracketId;
                int userTeamId = FlashTournamentLeaderboardManagerLocator.GetManager().GetUserTeamId(flashBracketId);
                int teamScore =
                    FlashTournamentLeaderboardManagerLocator.GetManager().GetTotalScoreForTeam(flashBracketId, userTeamId);
                return teamScore.ToString();
            }
        }

        public string TeamTwoScore
        {
            get
            {
                // Mirrors TeamOneScore but uses the other team's id.
                int flashBracketId = TournamentData.TournamentId.FlashBracketId;
                int otherTeamid = FlashTournamentLeaderboardManagerLocator.GetManager().GetOtherTeamId(flashBracketId);
                int teamScore =
                    FlashTournamentLeaderboardManagerLocator.GetManager().GetTotalScoreForTeam(flashBracketId, otherTeamid);
                return teamScore.ToString();
            }
        }

        /// <summary>
        /// Loads the tournament room by the flash tournament group id from the app constants. Every
        /// property that uses it triggers a fresh load.
        /// </summary>
        private ITournamentRoomData TournamentData
        {
            get
            {
                return FlashTournamentManagerFactory.GetManager().LoadTournamentRoomByGroupId(GameContextModel<AppConstantsMessage, AppConstants>.Instance.FlashTournamentGroupId);
            }
        }

        /// <summary>
        /// Lazily falls back to the active event the user can take part in, cast to BingoEvent. The
        /// value is cached once non-null; a null result is looked up again on the next read.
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

        /// <summary>
        /// Only queues the work: the dialog is built when the presentation manager runs the wrapped
        /// ShowView, not during this call.
        /// </summary>
        public static void Present(FlashTournamentAlmostExpiredViewController viewController, ViewPresentation viewPresentation)
        {
            LimitedTimeEventsPresentCompleteViewAction<FlashTournamentAlmostExpiredViewController> viewAction =
                new LimitedTimeEventsPresentCompleteViewAction<FlashTournamentAlmostExpiredViewController>(viewController.ShowView);
            ViewPresentationManager.Instance.Push(viewAction, viewPresentation);
        }

        private void ShowView()
        {
            // Pauses and shows the main canvas snapshot before the dialog opens. The
            // SnapshotRemovalBehavior added below goes with it on the dialog.
            MainCanvasSnapshotter.PauseAndDisplay();

            // Everything that touches the dialog happens in this callback, once the view manager
            // hands over the reused or newly created instance.
            ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>("FlashTournamentAlmostOverDialog", (dialog) =>
                {
                    _reusableDialog = dialog;
                    _view = _reusableDialog.GetComponent<FlashTournamentAlmostExpiredView>();

                    // The view pulls all the properties above during Configure, so their values
                    // are fixed for this showing.
                    _view.Configure(new FlashTournamentAlmostExpiredViewConfig()
                        {
                            dataSource = this, 
                            viewDelegate = this,
                        });

                    // Subscribing here is what routes the dialog's dismissal to OnViewDismiss.
                    _reusableDialog.SubscribeToViewEvents(this);
                    // GetOrAdd keeps a reused dialog from collecting duplicate components across
                    // showings.
                    _reusableDialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                    _reusableDialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                    _reusableDialog.Show();
                });
        }

        /// <summary>
        /// Reports the almost-over dialog as seen for the bingo event, broadcasts the closed event,
        /// and removes ShowView from the presentation manager. Only then does it unsubscribe and
        /// clear the dialog reference, so a later ShowView assigns it again.
        /// </summary>
        public void OnViewDismiss(GameObject view)
        {
            ManagedSingleton<LimitedTimeEventManager>.Instance.OnEventAlmostExpiredDialogSeen(BingoEvent);
            EventManager.Broadcast(new AppLimitedTimeDialogClosedEvent());
            ViewPresentationManager.Instance.Remove(ShowView);

            _reusableDialog.UnsubscribeToViewEvents(this);
            _reusableDialog = null;
        }

        public void HandlePlayNowPressed()
        {
            // Goes to the tournament room only from the world map and only while the bingo event
            // is not expired. In every case the dialog is then hidden.
            if (ApplicationController.Instance.IsInWorldMap && !BingoEvent.IsExpiredEvent())
            {
                ApplicationController.Instance.GoToBingoRoom(TournamentData.RoomId);
            }

            _reusableDialog.Hide();
        }
    }
}
