/*
 * Runs the client side of the King of the Hill limited-time event. It picks the current or most
 * recent event, reads that event's progress and bracket from the game context models, and handles
 * the player beating the last level: it updates local state at once, grants rewards, sends an
 * enthronement request and raises the king-changed event. Matchmaking, leaderboard loads and
 * dethronement polling are request loops that report back through the IAPIRequestObserver
 * callbacks, which route by the request's method name and by _isMatchmaking. Lifetime points,
 * tutorials, reward lists and enthronement errors are passed to the configured delegate, and most
 * of these calls do nothing until Configure supplies one.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.GameContext;
using Belsavel.Core.ChangeEvents;
using Belsavel.Rewards;
using Belsavel.Puzzle;
using Belsavel.LimitedTimeEvents;
using Belsavel.Social;
using Belsavel.Core.AppConstants;
using Belsavel.UI;


namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
    public class KingOfTheHillEventManager : ManagedSingleton<KingOfTheHillEventManager>, IAPIRequestObserver
    {
        // - Component Lifecycle
        public delegate void KingOfTheHillCurrentKingChanged(KingOfTheHillBracket bracket);
        /// <summary>
        /// Starts with an empty handler so the event can be raised without a null check even when
        /// nothing has subscribed.
        /// </summary>
        public static event KingOfTheHillCurrentKingChanged OnCurrentKingChanged = delegate { };
        
        public delegate void KingOfTheHillHUDTimerUpdated(KingOfTheHillBracket bracket);
        public static event KingOfTheHillHUDTimerUpdated OnKingOfTheHillHUDTimerUpdate = delegate { };
             
        public KingOfTheHillEventManager() 
        {
            // A game context update that carries progress can restart dethronement polling through
            // HandleOnGameContextUpdated.
            GameContextController.OnGameContextUpdated += HandleOnGameContextUpdated;
        }
        
        public override void Dispose()
        {
            if(_delegate!=null)
            {
                _delegate.Dispose();
            }
        }
        
        /// <summary>
        /// Swaps in the delegate, disposing the previous one only when a different instance is
        /// passed, so configuring twice with the same object keeps it alive. It then registers the
        /// pause tracker and lets the new delegate check for a quit during play. Passing null
        /// disposes the old delegate and leaves the manager without one.
        /// </summary>
        public void Configure(IKingOfTheHillEventDelegate kingOfTheHillEventDelegate)
        {
            if (_delegate != null && !ReferenceEquals(_delegate, kingOfTheHillEventDelegate))
            {
                _delegate.Dispose();
            }

            _delegate = kingOfTheHillEventDelegate;
            
            ApplicationLifecycleUtils.RegisterForApplicationPause(ManagedSingleton<KingOfTheHillEventManager>.Instance.TrackApplicationPause);

            if(_delegate != null)
            {
                _delegate.CheckUserMultitaskQuitDuringPlay();
            }
        }
        
        /// <summary>
        /// Returns the id of the first active King of the Hill event in list order. Failing that,
        /// it returns the expired one with the latest EndTime, where a tie keeps the earlier one in
        /// the list. It returns 0 when there is neither or no delegate is set. Example: with no
        /// active event and expired ones ending at 100 and 200, it returns the id of the one ending
        /// at 200.
        /// </summary>
        private int GetCurrentOrPreviousKingOfTheHillEventId()
        {
            ILimitedTimeEvent previousEvent = null;
            foreach(ILimitedTimeEvent limitedTimeEvent in LimitedTimeEventListFactory.GetEventsList())
            {
                if (_delegate != null && _delegate.IsKingOfTheHillEvent(limitedTimeEvent))
                {
                    if (limitedTimeEvent.IsActiveEvent()) return limitedTimeEvent.EventId;
                    if (limitedTimeEvent.IsExpiredEvent())
                    {
                        if (previousEvent == null || limitedTimeEvent.EndTime > previousEvent.EndTime)
                        {
                            previousEvent = limitedTimeEvent;
                        }
                    }
                }
            }
            
            if (previousEvent != null) return previousEvent.EventId;
                    
            return 0;
        }
        
        public int GetCurrentBracketId()
        {
            KingOfTheHillEventProgress currentProgress = GetCurrentEventProgress();
            
            // A missing progress record gives 0, the same value MatchmakeUser reads as having no
            // bracket yet.
            if (currentProgress == null) return 0;
            return currentProgress.BracketId;
        }

        public KingOfTheHillEventProgress GetCurrentEventProgress()
        {
            // An event id with no progress entry, including the 0 fallback, gives null.
            return GameContextModel<KingOfTheHillEventProgressListMessage, KingOfTheHillEventProgressDictionary>.Instance.GetProgressByEventId(GetCurrentOrPreviousKingOfTheHillEventId());
        }
        
        public KingOfTheHillBracket GetCurrentBracket()
        {
            return GameContextModel<KingOfTheHillBracketListMessage, KingOfTheHillBracketDictionary>.Instance.GetBracketByBracketId(GetCurrentBracketId());
        }
        
        public List<ForeignUserInfo> RecentKingUserInfos()
        {
            // This and CurrentKingUserInfo return null when there is no current bracket.
            if (GetCurrentBracket() != null)
            {
                return GetCurrentBracket().RecentKingUserInfos;
            }
            
            return null;
        }
        
        public ForeignUserInfo CurrentKingUserInfo()
        {
            if (GetCurrentBracket() != null)
            {
                return GetCurrentBracket().CurrentKingUserInfo;
            }
            
            return null;
        }

        /// <summary>
        /// Crowns the player locally before the server answers, so the UI can react at once.
        /// Clearing the dethronement fields and the seen flag makes IsCurrentKing true again, which
        /// the poll started at the end needs. It returns without changing anything when either the
        /// progress or the bracket is missing.
        /// </summary>
        public void HandleCompleteLastLevel()
        {
            KingOfTheHillEventProgress progress = GetCurrentEventProgress();
            KingOfTheHillBracket bracket = GetCurrentBracket();
            if (progress == null || bracket == null) return;
            
            progress.EnthronementTime = TimeUtils.Now;
            progress.DethronementTime = 0;
            progress.DethronedByUserInfo = null;
            progress.Points += 1;
            progress.UnsetDialogSeenFlag(KingOfTheHillEventProgress.DialogSeenFlag.DialogSeenFlagDethronement);
            
            // keep track of lifetime points
            int lifetimePoints = GetUserLifetimePoints();
            // The stored lifetime total grows by one but never falls below this event's points:
            // stored 4 with points now 6 saves 6, and stored 10 with points 3 saves 11.
            SetUserLifetimePoints(Mathf.Max(++lifetimePoints, progress.Points));
            
            bracket.EnthronementTime = TimeUtils.Now;
            // The outgoing king goes into the recent kings list only when its user id is not 0.
            if (bracket.CurrentKingUserInfo.UserId != 0)
            {
                bracket.InsertRecentKingUserInfo(bracket.CurrentKingUserInfo);
            }
            // The new king is built from the local player's user info model.
            bracket.CurrentKingUserInfo = new ForeignUserInfo(GameContextModel<Core.GameContext.IUserInfoMessage, UserInfo>.Instance);
            
            GrantEnthronementRewards();

            // Crown me
            KingOfTheHillEnthronementMessage enthronementMessage = new KingOfTheHillEnthronementMessage();
            // Only an error reply is acted on, through HandleEnthronementError; a success has no
            // case in OnAPIRequestSuccess.
            StormAPI.Instance.PerformRequest(enthronementMessage, this);
            
            // Update UI
            CurrentKingChanged();
            
            // Begin dethronement polling
            StartDethronementPoll();
            
            // Update local leaderboard
            GameContextModel<KingOfTheHillLeaderboardMessage, KingOfTheHillLeaderboard>.Instance.RankAllLists();
        }
        
        public void CurrentKingChanged()
        {
            KingOfTheHillBracket bracket = GetCurrentBracket();
            if (bracket != null)
            {
                OnCurrentKingChanged(bracket);
            }
        }
        
        public void UpdateKingOfTheHillHUDTimer()
        {
            KingOfTheHillBracket bracket = GetCurrentBracket();
            if (bracket != null)
            {
                OnKingOfTheHillHUDTimerUpdate(bracket);
            }
        }

        /// <summary>
        /// Applies each enthronement reward of the current bracket in list order.
        /// </summary>
        private void GrantEnthronementRewards()
        {
            var bracket = GetCurrentBracket();
            var rewards = bracket.EnthronementRewards;
            for(int i=0; i < rewards.Count; i++)
            {
                rewards[i].Apply();
            }
        }

        private void HandleOnGameContextUpdated(Dictionary<string, object> updatedKeys)
        {
            // Progress updates can change who is king, so the poll is restarted;
            // StartDethronementPoll ignores this while a poll is running or when the player is not
            // king.
            if (updatedKeys.ContainsKey("KingOfTheHillEventProgress"))
            {
                StartDethronementPoll();
            }
        }

        /// <summary>
        /// Starts matchmaking only when the player has no bracket (id 0). It sends the matchmake
        /// request, shows the processing view and records the start time that
        /// TryEnterKingOfTheHillWorld checks against its timeout. It returns false when a bracket
        /// already exists.
        /// </summary>
        public bool MatchmakeUser()
        {
            KingOfTheHillEventProgress progress = GetCurrentEventProgress();
            if(progress.BracketId == 0)   
            {
                KingOfTheHillMatchmakeUserMessage message = new KingOfTheHillMatchmakeUserMessage();
                StormAPI.Instance.PerformRequest(message, this);
                ProcessingViewController.Present(new ProcessingViewController("ProcessingViewDialog"), ViewPresentation.Immediate);
                _matchmakeStartTime = TimeUtils.UnixTime;
                _isMatchmaking = true;
                return true;
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// One step of the matchmaking loop, run one second after a matchmake or potential-bracket
        /// reply, re-reading progress each time. A bracket id ends the loop and enters the event.
        /// Time past the matchmaker polling timeout gives up with a connection dialog. Otherwise it
        /// asks for the potential bracket again, and that reply schedules the next step. Example:
        /// started at 1000 with a timeout of 30, a step at 1031 with still no bracket gives up.
        /// </summary>
        private void TryEnterKingOfTheHillWorld(bool input)
        {
            KingOfTheHillEventProgress progress = GetCurrentEventProgress();
            if (progress != null)
            {
                if (progress.BracketId != 0)
                {
                    _isMatchmaking = false;
                    ProcessingViewController.Dismiss();
                    
                    // show event notice to user
                    LimitedTimeEventManager.Instance.OnEventNoticeOKButtonPressed(LimitedTimeEventManager.Instance.ActiveEventUserIsEligibleFor());
                    
                    if (ShouldShowKingOfTheHillSpecialWorldTutorial())
                    {
                        ShowKingOfTheHillSpecialWorldTutorialIfNecessary();
                    }
                }
                else if(_matchmakeStartTime + GameContextModel<ISharedConstants, SharedConstants>.Instance.KingOfTheHillMatchmakerPollingTimeout < TimeUtils.UnixTime)
                {
                    AddConnectionDialog();
                }
                else
                {
                    KingOfTheHillGetPotentialBracketMessage message = new KingOfTheHillGetPotentialBracketMessage();
                    StormAPI.Instance.PerformRequest(message, this);
                }
            }  
            else
            {
                AddConnectionDialog();
            }
        }
        
        private void AddConnectionDialog()
        {
            // Clearing the flag makes later potential-bracket replies count as leaderboard loads.
            _isMatchmaking = false;
            ProcessingViewController.Dismiss();
            LimitedTimeEventManager.Instance.AddConnectionDialogForEvent(LimitedTimeEventManager.Instance.ActiveEventUserIsEligibleFor());
        }
        
        /// <summary>
        /// Throttles leaderboard loads. Within KingOfTheHillLeaderboardMinRefreshInterval of the
        /// last load, and without forceLoad, the caller is told success with no new data and no
        /// request is sent. Otherwise the caller is kept for the reply and a potential-bracket
        /// request goes out. Example: last load at 1000 with an interval of 60, a call at 1040 is
        /// throttled and a call at 1060 loads.
        /// </summary>
        public void LoadLeaderboard(IKingOfTheHillLoadLeaderboardDelegate loadLeaderboardDelegate, bool forceLoad = false)
        {
            long time = TimeUtils.UnixTime;
            if(time < _lastLeaderboardTime + GameContextModel<ISharedConstants, SharedConstants>.Instance.KingOfTheHillLeaderboardMinRefreshInterval && !forceLoad)
            {
                if(loadLeaderboardDelegate != null)
                {
                    loadLeaderboardDelegate.LoadedLeaderboard(true, false);
                }
            }
            else
            {
                _loadLeaderboardDelegate = loadLeaderboardDelegate;
                // The time is stamped before the reply arrives, so calls made while waiting are
                // throttled too.
                _lastLeaderboardTime = time;
                
                KingOfTheHillGetPotentialBracketMessage message = new KingOfTheHillGetPotentialBracketMessage();
                StormAPI.Instance.PerformRequest(message, this);
            }
        }
        
        /// <summary>
        /// A failed load resets the timestamp so the next call is not throttled; the stored caller
        /// is passed the success value for both arguments.
        /// </summary>
        private void LoadedLeaderboard(bool success)
        {
            if(!success)
            {
                _lastLeaderboardTime = 0L;
            }
            
            if(_loadLeaderboardDelegate != null)
            {
                _loadLeaderboardDelegate.LoadedLeaderboard(success, success);    
            }
        }
        
        public bool IsCurrentKing()
        {
            KingOfTheHillEventProgress progress = GetCurrentEventProgress();
            // The player is king when crowned, not dethroned since then, and the dethronement
            // dialog has not been seen. Example: enthroned at 500 and dethroned at 400 is still
            // king, but dethroned at 600 is not.
            return progress != null && progress.EnthronementTime > 0 && (progress.DethronementTime == 0 || progress.DethronementTime < progress.EnthronementTime) && !progress.IsDialogSeenFlagSet(KingOfTheHillEventProgress.DialogSeenFlag.DialogSeenFlagDethronement);
        }
        
        public void StartDethronementPoll()
        {
            // The stored coroutine handle allows only one poll at a time until it is cleared; the
            // wait is rebuilt on each start from the shared poll interval.
            if(_dethronementPollCoroutine == null && IsCurrentKing())
            {
                _waitForSeconds = new WaitForSeconds(GameContextModel<ISharedConstants, SharedConstants>.Instance.KingOfTheHillDethronementPollInterval);
                _dethronementPollCoroutine = CoroutineHelper.StartCoroutine(DethronementPollCoroutine(), null);
            }
        }
        
        /// <summary>
        /// Waits one interval, then sends a single poll request if the player is still king, and
        /// the reply restarts the cycle through DethronementPollCallback. If the player is no
        /// longer king, it clears the handle so a later crowning can start a new poll.
        /// </summary>
        System.Collections.IEnumerator DethronementPollCoroutine()
        {
            yield return _waitForSeconds;
            if(IsCurrentKing())
            {
                KingOfTheHillDethronementPollMessage message = new KingOfTheHillDethronementPollMessage();
                StormAPI.Instance.PerformRequest(message, this);
            }
            else
            {
                _dethronementPollCoroutine = null;
            }
        }
        
        // - IAPIRequestObserver
        public void OnAPIRequestSuccess(IAPIRequest request, ResponseMessage response)
        {
            // Requests are told apart by the method name on the request message; methods with no
            // case here are ignored.
            switch(request.RequestMessage.method)
            {
                case "kingOfTheHillDethronementPollProtobuf":
                    DethronementPollCallback();
                    break;
                case "kingOfTheHillMatchmakeUser":
                    CoroutineHelper.DoAfterDelay(1f, TryEnterKingOfTheHillWorld);
                    break;
                case "kingOfTheHillGetPotentialBracket":
                    // The same request serves matchmaking and leaderboard loads, and the flag
                    // decides which flow the reply belongs to.
                    if(_isMatchmaking)
                    {
                        CoroutineHelper.DoAfterDelay(1f, TryEnterKingOfTheHillWorld);
                    }
                    else
                    {
                        LoadedLeaderboard(true);
                    }
                    break;
            }
        }
        
        public void OnAPIRequestError(IAPIRequest request, ResponseMessage response)
        {
            switch(request.RequestMessage.method)
            {
                // A failed poll is handled like a successful one, so polling goes on while the
                // player is still king.
                case "kingOfTheHillDethronementPollProtobuf":
                    DethronementPollCallback();
                    break;
                case "kingOfTheHillEnthronement":
                    HandleEnthronementError();
                    break;
                case "kingOfTheHillMatchmakeUser":
                    // A matchmaking failure ends the loop and shows the connection dialog.
                    AddConnectionDialog();
                    break;
                case "kingOfTheHillGetPotentialBracket":
                    if(_isMatchmaking)
                    {
                        AddConnectionDialog();
                    }
                    else
                    {
                        LoadedLeaderboard(false);
                    }
                    break;
            }
        }

        void HandleEnthronementError()
        {
            if (_delegate != null)
            {
                _delegate.HandleEnthronementError();
            }
        }
        
        public void SetUserLifetimePoints(int lifetimePoints)
        {
            if (_delegate != null)
            {
                _delegate.SetUserLifetimePoints(lifetimePoints);
            }
        }
        
        public int GetUserLifetimePoints()
        {
            // Stays 0 when no delegate is set.
            int result = 0;
            if (_delegate != null)
            {
                result = _delegate.GetUserLifetimePoints();
            }
            
            return result;
        }

        private void DethronementPollCallback()
        {
            // Null the coroutine so next time we need to dethrone, we'll start the poll as necessary.
            _dethronementPollCoroutine = null;
            
            if(IsCurrentKing())
            {
                // User is still current king, restart poll
                StartDethronementPoll();
            }
        }
        
        /// <summary>
        /// Setting the seen flag makes IsCurrentKing false. The method then grants the dethronement
        /// rewards and queues a change event that records the dialog was seen.
        /// </summary>
        public void OnDethronementSeen()
        {
            KingOfTheHillEventProgress progress = GetCurrentEventProgress();
            progress.SetDialogSeenFlag(KingOfTheHillEventProgress.DialogSeenFlag.DialogSeenFlagDethronement);
            
            GrantDethronementRewards();
            
            // Send KoH dethronement seen change event
            KingOfTheHillDethronementChangeEventMessage changeEventMessage = new KingOfTheHillDethronementChangeEventMessage();
            ChangeEventController.Instance.AddChangeEvent(changeEventMessage);
        }

        private void GrantDethronementRewards()
        {
            KingOfTheHillBracket bracket = GetCurrentBracket();
            List<IReward> rewards = bracket.DethronementRewards;
            
            for(int i=0; i < rewards.Count; i++)
            {
                bracket.DethronementRewards[i].Apply();
            }
        }
        
        /// <summary>
        /// Gives one quantity for each bracket dethronement interval: the whole number of intervals
        /// in the reign's length, but at least 1. The list is empty when the bracket or progress is
        /// missing, either time is unset, or dethronement comes before enthronement. Example: a
        /// reign of 250 with intervals 100 and 60 gives 2 and 4, and a reign of 50 with interval
        /// 100 gives 1.
        /// </summary>
        public List<int> DethronementQuantities()
        {
            List<int> dethronementQuantities = new List<int>();
            KingOfTheHillBracket bracket = GetCurrentBracket();
            KingOfTheHillEventProgress progress = GetCurrentEventProgress();
            
            // Bail out as we can't process this data.
            if(bracket == null || progress == null)
            {
                return dethronementQuantities;
            }
            
            long duration = progress.DethronementTime - progress.EnthronementTime;
            
            if(progress.EnthronementTime <= 0 || progress.DethronementTime <= 0 || duration < 0)
            {
                return dethronementQuantities;
            }
            
            for(int i=0; i < bracket.DethronementIntervals.Count; i++)
            {
                dethronementQuantities.Add(Mathf.Max(1, Mathf.FloorToInt((float)duration/bracket.DethronementIntervals[i])));
            }
            
            return dethronementQuantities;
        }
        
        public List<IReward> CreateItemRewardList(PuzzleItemRewardListMessage rewardMessage, bool applyItemRewards = false, List<int> multipliers = null)
        {
            if(_delegate != null)
            {
                return _delegate.CreateItemRewardList(rewardMessage, applyItemRewards, multipliers);
            }
            // Null when no delegate is set.
            return null;
        }
        
        // KoH world map tutorial
        public bool ShouldShowKingOfTheHillWorldMapTutorial()
        {
           return _delegate != null && _delegate.ShouldShowKingOfTheHillWorldMapTutorial();
        }

        public bool ShouldShowKingOfTheHillSpecialWorldTutorial()
        {
           return _delegate != null && _delegate.ShouldShowKingOfTheHillSpecialWorldTutorial();
        }
        
        public void ShowKingOfTheHillWorldMapTutorialIfNecessary()
        {
            if(_delegate != null)
                _delegate.ShowKingOfTheHillWorldMapTutorialIfNecessary();
        }
        
        public void ShowKingOfTheHillSpecialWorldTutorialIfNecessary()
        {
            if(_delegate != null)
                _delegate.ShowKingOfTheHillSpecialWorldTutorialIfNecessary();
        }

        /// <summary>
        /// Registered in Configure as the application pause handler.
        /// </summary>
        public void TrackApplicationPause(bool pause)
        {
            if(_delegate != null)
            {
                _delegate.TrackApplicationPause(pause);
            }
        }
        
        // - Properties
        private IKingOfTheHillEventDelegate _delegate;
        /// <summary>
        /// Null means no poll is active, so StartDethronementPoll may start one.
        /// </summary>
        private CoroutineHelper _dethronementPollCoroutine;
        /// <summary>
        /// True from MatchmakeUser until the loop ends; it sends potential-bracket replies to
        /// matchmaking instead of the leaderboard.
        /// </summary>
        private bool _isMatchmaking = false;
        /// <summary>
        /// Uses TimeUtils.UnixTime units, like _lastLeaderboardTime, whose value of 0 lets the next
        /// leaderboard load through.
        /// </summary>
        private long _matchmakeStartTime = 0;
        private long _lastLeaderboardTime = 0;
        /// <summary>
        /// Only the caller of the latest unthrottled LoadLeaderboard hears the reply, because a
        /// newer load replaces it.
        /// </summary>
        private IKingOfTheHillLoadLeaderboardDelegate _loadLeaderboardDelegate;
        private WaitForSeconds _waitForSeconds;
    }
}
