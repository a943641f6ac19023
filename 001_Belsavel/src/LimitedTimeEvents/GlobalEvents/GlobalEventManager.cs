/*
 * Singleton entry point for the current global event; it forwards most gameplay and reward queries
 * to a pluggable delegate and reads per-event progress from GlobalEventProgressDictionary. Opening
 * the event dialog needs valid progress. For non-personal event types without it, the manager
 * polls the leaderboard endpoint once a second behind a processing view, until progress becomes
 * valid or a timeout passes. The polling state lives in _checkingMatchmaking and _openingDialog
 * and moves forward only from the API callbacks and the retry coroutine. Configure must run before
 * ShowGlobalEventDialog, GrantThresholdRewards or GetGlobalEventMultiplierForTier, which use the
 * delegate without a null check.
 */
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.AppConstants;
using Belsavel.GlobalEvent;
using Belsavel.Items;
using Belsavel.LimitedTimeEvents;
using Belsavel.Rewards;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.LimitedTimeEvents.GlobalEvents {
    public class GlobalEventManager : ManagedSingleton<GlobalEventManager>, IAPIRequestObserver {

        /// <summary>
        /// Owned by the manager: a replaced delegate is disposed in Configure, and the current one
        /// in Dispose.
        /// </summary>
        private IGlobalEventDelegate _delegate;
        /// <summary>
        /// True from the first poll request until progress becomes valid or polling times out. It
        /// blocks overlapping polls and throttled refreshes.
        /// </summary>
        private bool _checkingMatchmaking;
        /// <summary>
        /// Set when polling started from ShowGlobalEventDialog, so that a successful poll opens the
        /// dialog.
        /// </summary>
        private bool _openingDialog;
        private long _checkingMatchmakingStartTime;
        private long _lastRefreshLeaderboardTime;

        /// <summary>
        /// Shared fallback returned when no progress exists for the current event id, so
        /// GetCurrentGlobalEventProgress never returns null.
        /// </summary>
        private static GlobalEventProgress _emptyProgress = new GlobalEventProgress(new GlobalEventProgressMessage());

        // Delays between checking matchmaking is 1s
        private WaitForSeconds _checkMatchmakingDelay = new WaitForSeconds(1f);

        /// <summary>
        /// These three properties return 0 when no delegate is configured.
        /// </summary>
        public int GlobalEventPointsEarnedInGame {
            get {
                if(_delegate != null) {
                    return _delegate.GlobalEventPointsEarnedInGame;
                }
                return 0;
            } 
        }

        public int GlobalEventPointsEarnedInMatch {
            get {
                if(_delegate != null) {
                    return _delegate.GlobalEventPointsEarnedInMatch;
                }
                return 0;
            }
        }

        public int GlobalEventPointsMultiplier {
            get {
                if(_delegate != null) {
                    return _delegate.GlobalEventPointsMultiplier;
                }
                return 0;
            }
        }

        public override void Dispose() {
            if(_delegate != null) {
                _delegate.Dispose();
            }
        }

        /// <summary>
        /// Configuring again with the same instance keeps it alive; a different instance replaces
        /// the old one, which is disposed.
        /// </summary>
        public void Configure(IGlobalEventDelegate globalEventDelegate) {
            // if we are configuring with another delegate, clean up the last one
            if(_delegate != null && !ReferenceEquals(_delegate, globalEventDelegate)) {
                _delegate.Dispose();
            }

            _delegate = globalEventDelegate;
        }

        /// <summary>
        /// Returns the id of the first event, in list order, that the delegate treats as global and
        /// that is active. Returns 0 when none matches or no delegate is set.
        /// </summary>
        public int GetCurrentGlobalEventId() {
            var enumerator = LimitedTimeEventListFactory.GetEventsList().GetEnumerator();
            while(enumerator.MoveNext()) {
                if(_delegate != null && _delegate.IsGlobalEvent(enumerator.Current)) {
                    if(enumerator.Current.IsActiveEvent()) {
                        return enumerator.Current.EventId;
                    }
                }
            }
            return 0;
        }

        public int GetCurrentGlobalEventBracketId() {
            return GetCurrentGlobalEventProgress().BracketId;
        }

        public GlobalEventProgress GetCurrentGlobalEventProgress() {
            GlobalEventProgress progress = GlobalEventProgressDictionary.Instance.GetProgressByEventId(GetCurrentGlobalEventId());
            if(progress == null) {
                progress = _emptyProgress;
            }

            return progress;
        }

        /// <summary>
        /// Personal events open only when progress is already valid; with invalid progress they do
        /// nothing. Other event types either open and refresh the leaderboard, or start polling.
        /// </summary>
        public void ShowGlobalEventDialog() {
            GlobalEventType eventType = _delegate.GlobalEventEventTypeByEventId(GetCurrentGlobalEventId());
            if(IsValidUserProgress()) {
                _delegate.ShowGlobalEventDialog(GetCurrentGlobalEventId());
                if(eventType != GlobalEventType.EventTypePersonal) {
                    RefreshLeaderboard();
                }
            } else if(eventType != GlobalEventType.EventTypePersonal) {
                _openingDialog = true;
                CheckMatchmaking();
            }
        }

        /// <summary>
        /// Valid means a positive promotion event id, plus a positive bracket id for any event type
        /// other than personal.
        /// </summary>
        private bool IsValidUserProgress() {
            GlobalEventType eventType = _delegate.GlobalEventEventTypeByEventId(GetCurrentGlobalEventId());
            GlobalEventProgress progress = GetCurrentGlobalEventProgress();

            return (eventType == GlobalEventType.EventTypePersonal || progress.BracketId > 0) && progress.PromotionEventId > 0;
        }

        private void CheckMatchmaking() {
            // Guarded so that repeated calls during a poll neither reset the start time nor stack
            // processing views.
            if(!_checkingMatchmaking) {
                _checkingMatchmaking = true;
                _checkingMatchmakingStartTime = TimeUtils.UnixTime;
                ProcessingViewController.Present(new ProcessingViewController("ProcessingViewDialog"), ViewPresentation.Immediate);

                GetLeaderboardRequest();
            }
        }

        public void RefreshLeaderboard() {
            // Skipped while polling, since those requests are already being sent. The interval is
            // measured from the last request of either kind, because GetLeaderboardRequest stamps
            // the time.
            if(_lastRefreshLeaderboardTime + SharedConstants.Instance.GlobalEventLeaderboardMinRefreshInterval < TimeUtils.UnixTime && !_checkingMatchmaking) {
                GetLeaderboardRequest();
            }
        }

        private void GetLeaderboardRequest() {
            // Stamped before sending, so polling requests also hold off refreshes.
            _lastRefreshLeaderboardTime = TimeUtils.UnixTime;
            var request = new GlobalEventGetLeaderboardMessage();
            StormAPI.Instance.PerformRequest<GlobalEventGetLeaderboardMessage>(request, this);
        }

        /// <summary>
        /// Success and error are handled alike: the response is not read, and only an active poll
        /// reacts, by re-checking the current progress.
        /// </summary>
        public void OnAPIRequestSuccess(IAPIRequest request, ResponseMessage response) {
            if(_checkingMatchmaking) {
                CheckMatchmakingResponse();
            }
        }

        public void OnAPIRequestError(IAPIRequest request, ResponseMessage response) {
            if(_checkingMatchmaking) {
                CheckMatchmakingResponse();
            }
        }

        /// <summary>
        /// Each poll has three outcomes. Valid progress ends polling and opens the dialog if it was
        /// requested. Time past the start plus the polling timeout ends polling and shows a
        /// connection dialog. Otherwise another request is scheduled one second later.
        /// </summary>
        private void CheckMatchmakingResponse() {
            if(IsValidUserProgress()) {
                ProcessingViewController.Dismiss();
                _checkingMatchmaking = false;
                if(_openingDialog) {
                    _openingDialog = false;
                    _delegate.ShowGlobalEventDialog(GetCurrentGlobalEventId());
                }
            } else if(_checkingMatchmakingStartTime + SharedConstants.Instance.GlobalEventMatchmakerPollingTimeout < TimeUtils.UnixTime) {
                ProcessingViewController.Dismiss();
                _checkingMatchmaking = false;
                _openingDialog = false;
                LimitedTimeEventManager.Instance.AddConnectionDialogForEvent(LimitedTimeEventManager.Instance.ActiveEventUserIsEligibleFor());
            } else {
                CoroutineHelper.StartCoroutine(RepeatCheckMatchmaking());
            }
        }

        /// <summary>
        /// Waits the cached one-second delay, then sends the next poll request, whose callback
        /// returns to CheckMatchmakingResponse.
        /// </summary>
        private IEnumerator RepeatCheckMatchmaking() {
            yield return _checkMatchmakingDelay;

            GetLeaderboardRequest();
        }

        public void GainGlobalEventPoints() {
            if(_delegate != null) {
                _delegate.GainGlobalEventPoints();
            }
        }

        /// <summary>
        /// Personal events compare the player's points and community events the combined community
        /// points; other types grant nothing and return 0.
        /// </summary>
        public long GrantThresholdRewards(GlobalEventProgress progress) {
            GlobalEventType eventType = _delegate.GlobalEventEventTypeByEventId(GetCurrentGlobalEventId());
            long points = 0;
            if(eventType == GlobalEventType.EventTypePersonal) {
                points = progress.Points;
            } else if(eventType == GlobalEventType.EventTypeCommunity) {
                points = progress.CommunityPoints;
            } else {
                return 0;
            }

            // Tiers are taken in list order and numbered from 1. Each threshold that is reached
            // but still above RewardedPoints is granted, applied and shown, and RewardedPoints
            // moves up to it. With tiers 100, 500, 1000, 600 points and 100 already rewarded, only
            // tier 2 is granted and 500 is returned. Returns 0 when nothing new was granted.
            List<int> thresholdTiers = GlobalEventRewards.Instance.ThresholdTiers;
            IEnumerator<int> tierEnum = thresholdTiers.GetEnumerator();
            bool tierGranted = false;
            int tier = 1;
            while(tierEnum.MoveNext()) {
                if(points >= tierEnum.Current && progress.RewardedPoints < tierEnum.Current) {
                    // Writes through to the progress message, so the same tier is not granted
                    // twice.
                    progress.RewardedPoints = tierEnum.Current;

                    var rewards = GlobalEventRewards.Instance.ThresholdRewardsForTier(tierEnum.Current);
                    IEnumerator<IReward> rewardListEnumerator = rewards.GetEnumerator();
                    while(rewardListEnumerator.MoveNext()) {
                        rewardListEnumerator.Current.Apply();
                    }
                    ShowThresholdRewardsDialog(rewards, tier);

                    tierGranted = true;
                }

                tier++;
            }

            if(tierGranted) {
                return progress.RewardedPoints;
            }

            return 0;
        }

        /// <summary>
        /// Without a delegate, an empty list is returned and nothing is applied.
        /// </summary>
        public List<IReward> CreateItemRewardList(ItemQuantityListMessage rewardMessage, bool applyItemRewards = false, List<int> multipliers = null) {
            if(_delegate != null) {
                return _delegate.CreateItemRewardList(rewardMessage, applyItemRewards, multipliers);
            }

            return new List<IReward>();

        } 

        /// <summary>
        /// Returns false when no delegate is configured.
        /// </summary>
        public bool TryUpdatePointsMultiplier(int newMulitplier) {
            return _delegate != null && _delegate.TryUpdatePointsMultiplier(newMulitplier);
        }

        public void ShowThresholdRewardsDialog(List<IReward> rewards, int prizeNumber) {
            if(_delegate != null) {
                _delegate.ShowThresholdRewardsDialog(rewards, prizeNumber);
            }  
        }

        /// <summary>
        /// Reads the team from the current event's progress, or from the fallback when none exists.
        /// </summary>
        public int GetTeamIdForCurrentUser() {
            GlobalEventProgress progress = GetCurrentGlobalEventProgress();
            return progress.TeamId;
        }

        public void IncrementGlobalEventPointsEarnedInMatch(bool isNormalMatchedWithSpecial) {
            if(_delegate != null) {
                _delegate.IncrementGlobalEventPointsEarnedInMatch(isNormalMatchedWithSpecial);
            }
        }

        public int GetGlobalEventMultiplierForTier(int tier) {
            return _delegate.GetGlobalEventMultiplierForTier(tier);
        }
    }
}
