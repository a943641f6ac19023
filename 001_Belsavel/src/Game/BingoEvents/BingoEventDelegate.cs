/*
 * Tracks limited-time events for the bingo game and drives their notice dialogs, HUD updates and
 * progress reporting. The constructor starts a coroutine that, every 0.8 seconds and unless a
 * bingo game is running, rebuilds the shared manager's active, incoming and expired dictionaries
 * and picks a current event. Each tick then handles completions, queues notice dialogs and raises
 * the static HUD update event. Seen dialog states and finished tasks are recorded on the event's
 * progress object and queued as change events through the injected controller. Reward collection
 * goes through an API request whose pending count keeps notices from appearing over the processing
 * screen. A social sign-in user change tears this instance down and hands the manager a fresh one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Core.API;
using Belsavel.Currency;
using Belsavel.LimitedTimeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.ChangeEvents;
using Belsavel.Game.Tournament;
using Belsavel.Events;
using Belsavel.Game.Events;
using Belsavel.Core.SocialSignOn;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.BingoEvents
{
    public class BingoEventDelegate : System.IDisposable, IAPIRequestObserver, IEventListener<BingoGameBeginEvent>, IEventListener<BingoGameEndEvent>, ILimitedTimeEventDelegate
    {
		/// <summary>
		/// Event the periodic notices and HUD tap handling focus on. GetActiveEvent can return
		/// null, so it stays null when nothing qualifies.
		/// </summary>
		private ILimitedTimeEvent _currentEvent;
        /// <summary>
        /// Handle to the polling coroutine. Cleanup stops it and sets it to null, so a second
        /// Cleanup skips the Stop call.
        /// </summary>
        private CoroutineHelper _updateCoroutine;

        private LimitedTimeEventManager _manager;
		private IChangeEventController _changeEventController;

        /// <summary>
        /// Set between BingoGameBeginEvent and BingoGameEndEvent. While it is set,
        /// RefreshEventsAndNoticePeriodically returns at once, so no buckets, dialogs or HUD
        /// updates change during a game.
        /// </summary>
        private bool _shouldSuppressRefresh = false;
        /// <summary>
        /// Count of unanswered reward-collection requests. It is raised in
        /// CollectEventCompletedRewards and lowered in both the success and the error callback.
        /// </summary>
        private int _numPendingRequests;

        public delegate void BingoEventChangedCallback();
        /// <summary>
        /// Both static events start with an empty handler, so invoking them without subscribers
        /// does not throw. Being static, their subscribers outlive any single instance, including
        /// the replacement made in HandleUserChanged.
        /// </summary>
        public static event BingoEventChangedCallback OnLimitedTimeEventChanged = delegate() {};
        
        public delegate void BingoEventStateUpdatedCallback(bool forceUpdate, ILimitedTimeEventDelegate eventDelegate);
        public static event BingoEventStateUpdatedCallback OnLimitedTimeEventUpdated = delegate(bool a, ILimitedTimeEventDelegate b) {};

        public BingoEventDelegate(IChangeEventController changeEventController)
        {
            _manager = ManagedSingleton<LimitedTimeEventManager>.Instance;
            _changeEventController = changeEventController;

            // The coroutine waits before its first refresh, so the first automatic update comes
            // 0.8 seconds after construction.
            _updateCoroutine = CoroutineHelper.StartCoroutine(UpdateEventCoroutine());

            // Subscribes to a static event, which keeps this instance reachable. Cleanup must
            // remove it, or a discarded instance would still react to user changes.
            SocialSignOnManager.OnDidChangeUserFromSocialSignIn += HandleUserChanged;
            AttachToEvents();
        }

        #region IEventListener implementations
        void IEventListener<BingoGameBeginEvent>.OnEventReceived(BingoGameBeginEvent eventReceived) {
            _shouldSuppressRefresh = true;
        }

        void IEventListener<BingoGameEndEvent>.OnEventReceived(BingoGameEndEvent eventReceived) {
            _shouldSuppressRefresh = false;
        }
        #endregion

		/// <summary>
		/// True while at least one reward request has not yet reached either API callback.
		/// </summary>
		private bool IsProcessingRequest
		{
			get
			{
				return (_numPendingRequests > 0);
			}
		}

        /// <summary>
        /// The view is chosen from the task at index 0, not from the current task. WordsOfTheWeek
        /// passes every notice type to a single controller. FlashTournament shows only intro,
        /// almost-expired and expired notices, and any other task type shows nothing.
        /// </summary>
        public static void PresentDialogForEvent(ILimitedTimeEvent limitedTimeEvent, LimitedTimeEventNoticeType noticeType, ViewPresentation viewPresentationType)
        {
            EventTaskType taskType = (EventTaskType) limitedTimeEvent.GetTaskAtIndex(0).TaskType;

            switch (taskType) {
                case EventTaskType.WordsOfTheWeek:
                    WordsOfTheWeekViewController.Present(new WordsOfTheWeekViewController(limitedTimeEvent, noticeType), viewPresentationType);
                    break;
                case EventTaskType.MysteryPuzzle:
                    if (noticeType == LimitedTimeEventNoticeType.EventNoticeTypeMainDialog)
                    {
                        MysteryPuzzleTaskViewController.Present(new MysteryPuzzleTaskViewController(limitedTimeEvent), viewPresentationType);
                    }
                    else if (noticeType == LimitedTimeEventNoticeType.EventNoticeTypeCompleted)
                    {
                        MysteryPuzzleCompleteViewController.Present(new MysteryPuzzleCompleteViewController(limitedTimeEvent), viewPresentationType);
                    }
                    else
                    {
                        MysteryPuzzleEventViewController.Present(new MysteryPuzzleEventViewController(limitedTimeEvent, noticeType), viewPresentationType);
                    }
                    break;
                case EventTaskType.FlashTournament:
                    if (noticeType == LimitedTimeEventNoticeType.EventNoticeTypeIntro)
                    {
                        FlashTournamentIntroViewController.Present(new FlashTournamentIntroViewController(limitedTimeEvent), viewPresentationType);
                    }
                    else if (noticeType == LimitedTimeEventNoticeType.EventNoticeTypeAlmostExpired)
                    {
                        FlashTournamentAlmostExpiredViewController.Present(new FlashTournamentAlmostExpiredViewController(limitedTimeEvent), viewPresentationType);
                    }
                    else if (noticeType == LimitedTimeEventNoticeType.EventNoticeTypeExpired)
                    {
                        FlashTournamentExpiredViewController.Present(new FlashTournamentExpiredViewController(limitedTimeEvent), viewPresentationType);
                    }
                    break;
            }
        }

        #region ILimitedTimeEventDelegate implementations
        /// <summary>
        /// Dispose and Cleanup do the same work, so either one releases the coroutine, the sign-in
        /// subscription and the game event listeners.
        /// </summary>
        public void Dispose()
        {
            Cleanup();
        }

        public void Cleanup()
        {
            if (_updateCoroutine != null)
            {
                _updateCoroutine.Stop();
                _updateCoroutine = null;
            }

            SocialSignOnManager.OnDidChangeUserFromSocialSignIn -= HandleUserChanged;
            DetachFromEvents();
        }

        /// <summary>
        /// Returns the null-object event rather than null when the manager rejects the current
        /// event, so callers can use the result without a null check.
        /// </summary>
        public ILimitedTimeEvent ActiveEventUserCanParticipateIn()
        {
            if (_manager.CanParticipateInEvent(_currentEvent))
            {
                return _currentEvent;
            }

            return NullLimitedTimeEvent.Instance;
        }

        /// <summary>
        /// Like ActiveEventUserCanParticipateIn, but it asks only whether the user's level enables
        /// the event. Whether the user has started the event, or which dialogs have been seen, is
        /// not checked.
        /// </summary>
        public ILimitedTimeEvent ActiveEventUserIsEligibleFor()
        {
            if (_manager.EventEnabledForCurrentUserLevel(_currentEvent))
            {
                return _currentEvent;
            }

            return NullLimitedTimeEvent.Instance;
        }

        public void HandleTimerIconViewEndTimeReached(int eventId)
        {
        }

        public void HandleTimerIconViewHudIconTapped(int eventId)
        {
            // Uses this class's own level check, which compares UserInfo.Instance.Level with the
            // event's MinLevel directly instead of asking the manager.
            if (!EventEnabledForCurrentUserLevel(_currentEvent))
            {
                return;
            }

            // Checks the current task's type, while PresentDialogForEvent switches on the task at
            // index 0. A flash tournament tap therefore goes straight to its room and never shows
            // a dialog.
            if (_currentEvent.GetCurrentTask().TaskType == (int) EventTaskType.FlashTournament)
            {
                // Go to tournament room
                ITournamentManager tournamentManager = TournamentManagerFactory.GetManager();

                // Load the room for the event
                ITournamentRoomData tournamentRoomData = tournamentManager.LoadTournamentRoomByGroupId(AppConstants.Instance.FlashTournamentGroupId);

                if (!tournamentRoomData.IsValid())
                {
                    // This shouldn't happen since the tournament should be handled before getting to this point
                    return;
                }

                // The room comes from the tournament data's RoomId. If the room refuses entry, its
                // own error message is shown and navigation stops.
                IRoom room = RoomList.Instance.LoadById(tournamentRoomData.RoomId);

                if (!room.CanEnterRoom())
                {
                    room.ShowEnterRoomErrorMessage();

                    return;
                }
                
                ApplicationController.Instance.GoToBingoRoom(tournamentRoomData.RoomId);
                return;
            }

            // A completable event gets no dialog on tap. Its completion notice is queued by the
            // periodic HandleCompleteEventsIfNecessary path instead.
            if (CanCompleteEvent(_currentEvent))
            {
                return;
            }

            // Users who have started the event see the main dialog. Everyone else, such as a user
            // who has not started, sees the intro.
            if (CanParticipateInEvent(_currentEvent))
            {
                PresentDialogForEvent(_currentEvent, LimitedTimeEventNoticeType.EventNoticeTypeMainDialog, ViewPresentation.Immediate);
            }
            else
            {
                PresentDialogForEvent(_currentEvent, LimitedTimeEventNoticeType.EventNoticeTypeIntro, ViewPresentation.Immediate);
            }
        }

        /// <summary>
        /// Shared gate for every notice. The event must be valid, enabled for the user's level, and
        /// not have had its expired dialog seen. Notices are presented in the background rather
        /// than immediately.
        /// </summary>
        public void AddNoticeDialogForEvent(ILimitedTimeEvent limitedTimeEvent, LimitedTimeEventNoticeType noticeType)
        {
            if (!CanShowEventIcon(limitedTimeEvent))
            {
                return;
            }

			// Notices that fail this check are dropped, not deferred. The periodic tick will try
			// again once the pending count returns to zero.
			if (IsProcessingRequest)
			{
				// Don't present over a possibly in progress processing screen						
				return;								
			}

            PresentDialogForEvent(limitedTimeEvent, noticeType, ViewPresentation.Background);
        }

        public void AddLockedDialogForEvent(ILimitedTimeEvent limitedTimeEvent)
        {
        }

        public void AddTaskCompleteDialogForEvent(ILimitedTimeEvent limitedTimeEvent)
        {
        }

        public void AddEventCompleteDialogForEvent(ILimitedTimeEvent limitedTimeEvent)
        {
            // The completed notice passes through the same eligibility and pending-request checks
            // as any other notice.
            AddNoticeDialogForEvent(limitedTimeEvent, LimitedTimeEventNoticeType.EventNoticeTypeCompleted);
        }

        public void ResetOnLogin()
        {
        }

        public void HandleTaskCompletedInEvent(ILimitedTimeEvent limitedTimeEvent)
        {
            // Requires a valid current task that reports it can be completed. Otherwise nothing is
            // rewarded or reported.
            if (!CanCompleteCurrentTaskOfEvent(limitedTimeEvent))
            {
                return;
            }

            // Only BingoEventTask carries the CurrencyReward used below. Any other task type is
            // skipped without a reward or a change event.
            BingoEventTask task = limitedTimeEvent.GetCurrentTask() as BingoEventTask;

            if (task == null)
            {
                return;
            }

            //Give reward for completing event
            Currency.CurrencyManagerFactory.GetCurrencyManager().GainCurrency(task.CurrencyReward);

            //Inform server about task completion
            EventTaskFinishedChangeEventMessage changeEvent = new EventTaskFinishedChangeEventMessage();
            // The message takes the event id and the completed task's own TaskIndex. The index is
            // read from the task object, so it is unaffected by FinishCurrentTask below.
            changeEvent.eventId = limitedTimeEvent.EventId;
            changeEvent.taskIndex = task.TaskIndex;

            // Progress is marked finished locally before the change event is queued. Later checks
            // in the same tick then already see the task as finished.
            limitedTimeEvent.GetEventProgress().FinishCurrentTask();

            //Add change event so when when this message is sent to the server 
            //the task in the event table will be updated to finished
            _changeEventController.AddChangeEvent(changeEvent);
        }

        public void HandleEventCompleted(ILimitedTimeEvent limitedTimeEvent)
        {
            // Only events that pass CanCompleteEvent are handed to the manager. The manager
            // decides how the completion dialog is queued.
            if (!CanCompleteEvent(limitedTimeEvent))
            {
                return;
            }

            _manager.AddEventCompleteDialogForEvent(limitedTimeEvent);
        }

        public void CollectEventCompletedRewards(int eventId)
        {
            CollectEventCompletedRewardsMessage collectEventCompletedRewardsMessage = new CollectEventCompletedRewardsMessage();
            collectEventCompletedRewardsMessage.eventId = eventId;

            // The counter is raised before the request is sent, so IsProcessingRequest is already
            // true when the processing view appears. Notices are then held back until a callback
            // arrives.
            _numPendingRequests++;

            StormAPI.Instance.PerformRequest(collectEventCompletedRewardsMessage, this);
            ProcessingViewController.Present(new ProcessingViewController("ProcessingViewDialog"), ViewPresentation.Immediate);
        }

        #region IAPIRequestObserver implementations
        public void OnAPIRequestSuccess(IAPIRequest request, ResponseMessage response)
        {
            // Decremented before the response is inspected, so the count falls even when the
            // payload is not the expected message.
            _numPendingRequests--;

            // A response holding any other message type is treated as a connection error and the
            // processing view is closed.
            CollectEventCompletedRewardsResponseMessage eventCompletedResponse = response.callResult.returnMessage.GetContainedMessage() as CollectEventCompletedRewardsResponseMessage;

            if (eventCompletedResponse == null)
            {
                ProcessingViewController.Dismiss();
                ConnectionErrorHandler.ShowConnectionError(response, false);
                return;
            }

            // The event is looked up by the id echoed in the response, not by the one that was
            // sent. Marking its complete dialog as seen then goes through the manager singleton.
            ILimitedTimeEvent limitedTimeEvent = LimitedTimeEventListFactory.GetEventById(eventCompletedResponse.eventId);
            ManagedSingleton<LimitedTimeEventManager>.Instance.OnEventCompleteDialogSeen(limitedTimeEvent);

            ProcessingViewController.Dismiss();
        }

        public void OnAPIRequestError(IAPIRequest request, ResponseMessage response)
        {
            // Every failed request lowers the count, dismisses the processing view and shows the
            // connection error. No event state changes.
            _numPendingRequests--;

            ProcessingViewController.Dismiss();
            ConnectionErrorHandler.ShowConnectionError(response, false);
        }
        #endregion
        #endregion

        public void UpdateEventProgress(ILimitedTimeEvent limitedTimeEvent, LimitedTimeEventDialogSeenState seenState)
        {
            // The progress object merges the new state into its flag. The change event carries the
            // whole EventDialogSeenFlag, not just the single state passed in.
            LimitedTimeEventProgress eventProgress = limitedTimeEvent.GetEventProgress();
            eventProgress.UpdateDialogSeenState(seenState);

            SendSeenStateChangeEventMessage(limitedTimeEvent.EventId, eventProgress.EventDialogSeenFlag);
        }

        public void SendSeenStateChangeEventMessage(int eventId, int eventDialogSeenState)
        {
            // Queued on the change-event controller instead of being sent directly. Delivery to
            // the server follows that controller's own schedule.
            EventStateFinishedChangeEventMessage seenStateChangeEvent = new EventStateFinishedChangeEventMessage(eventId, eventDialogSeenState);
            _changeEventController.AddChangeEvent(seenStateChangeEvent);
        }

        public void RefreshEventsAndNoticeOnGameContextUpdate()
        {
            // A forced refresh rebuilds the buckets and re-selects the current event even when
            // nothing has changed state.
            RefreshEventsAndNoticePeriodically(true);

			// The refresh above returns early during a bingo game, so this extra call makes sure
			// the HUD still gets a forced update in that case.
			UpdateEventHUD(true);
        }

        /// <summary>
        /// Update the current active events/incoming events/expired but need to be shown dialog events according to the latest data.
        /// </summary>
        /// <param name="forceUpdate">If set to <c>false</c> only update when necessary for performance reasons.</param>
        public void RefreshEvents(bool forceUpdate)
        {
			// Without forcing, the buckets are rebuilt only when some event has changed state. The
			// flag is cleared when an active event has expired or an incoming event has turned
			// active. The method returns early while the flag is still set. Example: two active
			// events, neither expired, and one incoming event not yet active leave the flag true,
			// so nothing is rebuilt. New events that appear in the factory list without such a
			// transition wait for a forced refresh.
			if (!forceUpdate)
			{
            	// Only refresh if we have events that have changed to expired/active to prevent having to iterate over the entire event list
            	// which could cause performance issues
    	        bool isChanged = true;
			
    	        foreach (KeyValuePair<int, ILimitedTimeEvent> limitedTimeEventKeyValue in _manager.activeEvents)
        	    {
            	    if (limitedTimeEventKeyValue.Value.IsExpiredEvent())
                	{
                    	isChanged = false;
                    	break;
	                }
    	        }

        	    foreach (KeyValuePair<int, ILimitedTimeEvent> limitedTimeEventKeyValue in _manager.incomingEvents)
            	{
	                if (limitedTimeEventKeyValue.Value.IsActiveEvent())
    	            {
        	            isChanged = false;
            	        break;
                	}
	            }

    	        if (isChanged)
        	    {
            	    return;
	            }
			}

            // All three buckets are cleared and refilled from the full event list. Each event
            // lands in at most one bucket, checked in the order active, upcoming, expired. Events
            // that match none of these are left out. A repeated EventId would make Dictionary.Add
            // throw.
            _manager.activeEvents.Clear();
            _manager.incomingEvents.Clear();
            _manager.expiredWithDialogToShowEvents.Clear();

            foreach (ILimitedTimeEvent limitedTimeEvent in LimitedTimeEventListFactory.GetEventsList())
            {
                if (limitedTimeEvent.IsActiveEvent())
                {
                    _manager.activeEvents.Add(limitedTimeEvent.EventId, limitedTimeEvent);
                }
                else if (limitedTimeEvent.IsUpcomingEvent())
                {
                    _manager.incomingEvents.Add(limitedTimeEvent.EventId, limitedTimeEvent);
                }
                else if (limitedTimeEvent.IsExpiredEvent())
                {
                    // Every expired event is kept here, whether or not its dialogs were seen.
                    // GetActiveEvent filters them later.
                    _manager.expiredWithDialogToShowEvents.Add(limitedTimeEvent.EventId, limitedTimeEvent);
                }
            }
        }


		public void UpdateEventHUD(bool forceUpdate)
		{
			// Passes this instance along with the flag, so HUD subscribers can query the delegate
			// that raised the update.
			OnLimitedTimeEventUpdated(forceUpdate, this);
		}

        public void OnEventNoticeOKButtonPressed(ILimitedTimeEvent limitedTimeEvent)
        {
        }

        public void OnEventCompleteDialogSeen(ILimitedTimeEvent limitedTimeEvent)
        {
            // Only the complete-dialog handler checks validity. The other seen handlers update
            // progress for whatever event they receive.
            if (!limitedTimeEvent.IsValid())
            {
                return;
            }

            UpdateEventProgress(limitedTimeEvent, LimitedTimeEventDialogSeenState.DialogSeenStateComplete);
        }

        public void OnEventIntroDialogSeen(ILimitedTimeEvent limitedTimeEvent)
        {
            UpdateEventProgress(limitedTimeEvent, LimitedTimeEventDialogSeenState.DialogSeenStateIntro);
        }

        public void OnEventMainDialogSeen(ILimitedTimeEvent limitedTimeEvent)
        {
            // Seeing the main dialog records the intro state, the same value
            // OnEventIntroDialogSeen records.
            UpdateEventProgress(limitedTimeEvent, LimitedTimeEventDialogSeenState.DialogSeenStateIntro);
        }

        public void OnEventAlmostExpiredDialogSeen(ILimitedTimeEvent limitedTimeEvent)
        {
            UpdateEventProgress(limitedTimeEvent, LimitedTimeEventDialogSeenState.DialogSeenStateAlmostExpired);
        }

        public void OnEventExpiredDialogSeen(ILimitedTimeEvent limitedTimeEvent)
        {
            UpdateEventProgress(limitedTimeEvent, LimitedTimeEventDialogSeenState.DialogSeenStateExpired);
        }

        public bool EventEnabledForCurrentUserLevel(ILimitedTimeEvent limitedTimeEvent)
        {
            // An event whose MinLevel equals the user's level counts as enabled.
            return UserInfo.Instance.Level >= limitedTimeEvent.MinLevel;
        }

        public bool CanCompleteEvent(ILimitedTimeEvent limitedTimeEvent)
        {
            // Completion requires an event the user can still take part in, whose complete dialog
            // has not been seen.
            if (!CanParticipateInEvent(limitedTimeEvent))
            {
                return false;
            }

            if (limitedTimeEvent.GetEventProgress().HasSeenCompleteDialog())
            {
                return false;
            }

            ILimitedTimeEventTask currentTask = limitedTimeEvent.GetCurrentTask();

            // A single-task event is complete once its task can be completed. A multi-task event
            // counts as complete only when its current task is invalid. For example, a three-task
            // event with a completable current task returns false here, and that task goes through
            // HandleTaskCompletedInEvent instead.
            if (limitedTimeEvent.IsSingleTaskEvent() && currentTask.CanCompleteTask())
            {
                return true;
            }

            if (!currentTask.IsValid())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Unlike CanParticipateInEvent, eligibility does not require the user to have started the
        /// event. A seen complete dialog also does not block it.
        /// </summary>
        public bool IsEligibleForEvent(ILimitedTimeEvent limitedTimeEvent)
        {
            if (!limitedTimeEvent.IsValid())
            {
                return false;
            }

            if (!_manager.EventEnabledForCurrentUserLevel(limitedTimeEvent))
            {
                return false;
            }
            
            if (limitedTimeEvent.GetEventProgress().HasSeenExpiredDialog())
            {
                return false;
            }

            return true;
        }

        public bool CanShowEventIcon(ILimitedTimeEvent limitedTimeEvent)
        {
            // The HUD icon and the notice gate use exactly the eligibility rules.
            return IsEligibleForEvent(limitedTimeEvent);
        }

        public bool CanCompleteCurrentTaskOfEvent(ILimitedTimeEvent limitedTimeEvent)
        {
            ILimitedTimeEventTask currentTask = limitedTimeEvent.GetCurrentTask();

            // An invalid current task can never be completed here. CanCompleteEvent treats the
            // same case as the whole event being complete.
            if (!currentTask.IsValid())
            {
                return false;
            }

            return currentTask.CanCompleteTask();
        }

        /// <summary>
        /// Participation needs all of these: a valid event, a level the manager accepts, a user who
        /// has started, and neither the complete nor the expired dialog seen.
        /// </summary>
        public bool CanParticipateInEvent(ILimitedTimeEvent limitedTimeEvent)
        {
            if (!limitedTimeEvent.IsValid())
            {
                return false;
            }

			if (!_manager.EventEnabledForCurrentUserLevel(limitedTimeEvent))
			{
				return false;
			}
			
			if (!limitedTimeEvent.HasUserStarted())
			{
				return false;
			}
			
			LimitedTimeEventProgress eventProgress = limitedTimeEvent.GetEventProgress();
			
			if (eventProgress.HasSeenCompleteDialog())
			{
				return false;
			}
			
			if (eventProgress.HasSeenExpiredDialog())
			{
				return false;
			}

            return true;
        }

        public void AddConnectionDialogForEvent(ILimitedTimeEvent limitedTimeEvent)
        {
        }

        public ILimitedTimeEvent ActiveEventWithId(int eventId)
        {
            // The lookup result goes through the manager's participation check. Any event that
            // fails it, including one not found, becomes the null-object event.
            ILimitedTimeEvent limitedTimeEvent = LimitedTimeEventListFactory.GetEventById(eventId);

            if (!_manager.CanParticipateInEvent(limitedTimeEvent))
            {
                return NullLimitedTimeEvent.Instance;
            }

            return limitedTimeEvent;
        }

        ////////////
        // IMPLEMENTATION
        ////////////
        private ILimitedTimeEvent GetActiveEvent()
        {
            // Expired events come first. An expired event the user started is chosen while its
            // pending dialog is unseen: the complete dialog if it is completable, otherwise the
            // expired dialog. The first entry in the dictionary's enumeration order wins.
            foreach (KeyValuePair<int, ILimitedTimeEvent> limitedTimeEventKeyValue in _manager.expiredWithDialogToShowEvents)
            {
                ILimitedTimeEvent limitedTimeEvent = limitedTimeEventKeyValue.Value;

                if (!limitedTimeEvent.HasUserStarted())
                {
                    continue;
                }

                LimitedTimeEventProgress limitedTimeEventProgress = limitedTimeEvent.GetEventProgress();
                bool canCompleteEvent = CanCompleteEvent(limitedTimeEvent);

                // Example: a started expired event that can be completed and whose complete dialog
                // is unseen is returned before any active event. If it cannot be completed and its
                // expired dialog was already seen, it is skipped.
                if ((canCompleteEvent && !limitedTimeEventProgress.HasSeenCompleteDialog()) ||
                    (!canCompleteEvent && !limitedTimeEventProgress.HasSeenExpiredDialog()))
                {
                    return limitedTimeEvent;
                }
            }

            // When no expired event qualifies, the first active event without a seen complete
            // dialog is taken. Started state and level are not checked here.
            foreach (KeyValuePair<int, ILimitedTimeEvent> limitedTimeEventKeyValue in _manager.activeEvents)
            {
                ILimitedTimeEvent limitedTimeEvent = limitedTimeEventKeyValue.Value;

                if (limitedTimeEvent.GetEventProgress().HasSeenCompleteDialog())
                {
                    continue;
                }

                return limitedTimeEvent;
            }

            return null;
        }

        private IEnumerator UpdateEventCoroutine()
        {
            // Runs until Cleanup stops the coroutine. Unity's WaitForSeconds uses scaled time, so
            // ticks pause while Time.timeScale is zero.
            while (true)
            {
                yield return new WaitForSeconds(0.8f);
                RefreshEventsAndNoticePeriodically();
            }
        }

        private void RefreshEventsAndNoticePeriodically(bool forceUpdate=false)
        {
            if (_shouldSuppressRefresh) {
                return;
            }

            // The buckets must be rebuilt before the current event is picked from them. Completion
            // is handled before any notice, so the later checks see up-to-date completion state.
            RefreshEvents(forceUpdate);
            RefreshActiveEvent(forceUpdate);

            HandleCompleteEventsIfNecessary();
            // The expired notice is based on the full event list and may differ from the current
            // event. The three notices after it all use _currentEvent.
            AddEventExpiredDialogIfNecessary();
            AddEventAlmostExpiredDialogIfNecessary();
            AddEventIntroDialogIfNecessary();
            AddEventMainDialogIfNecessary();

			// Only reached when the game is not suppressing refreshes. The HUD is updated on every
			// tick, passing the caller's force flag along.
			UpdateEventHUD(forceUpdate);
        }

        private void RefreshActiveEvent(bool forceUpdate=false)
        {
			// The previous value is kept so that a change can be detected at the end.
			ILimitedTimeEvent oldEvent = _currentEvent;

            // Reset the current event once it has expired and its expired dialog was seen, so we stop updating it
            if (_currentEvent != null)
            {
                LimitedTimeEventProgress limitedTimeEventProgress = _currentEvent.GetEventProgress();

                // The current event is dropped only once it is both expired and its expired dialog
                // has been seen. Until then it stays current even if other events become active.
                if (_currentEvent.IsExpiredEvent() && limitedTimeEventProgress.HasSeenExpiredDialog())
                {
                    _currentEvent = null;
                }
            }

            // A forced refresh re-selects even when a current event is still valid.
            if (_currentEvent == null || forceUpdate)
            {
                _currentEvent = GetActiveEvent();
            }

            // Raised only when the new current event is non-null and differs from the old one.
            // Changing to null raises nothing.
            if (_currentEvent != null && _currentEvent != oldEvent)
            {
                BingoEventDelegate.OnLimitedTimeEventChanged();
            }
        }

        private bool ShouldShowIntroDialog()
        {
            if (_currentEvent == null)
            {
                return false;
            }

            LimitedTimeEventProgress eventProgress = _currentEvent.GetEventProgress();

            // The intro is offered whenever it has not been seen and the level allows it. Expiry
            // and completion are not checked here.
            if (eventProgress.HasSeenIntroDialog())
            {
                return false;
            }

            if (!_manager.EventEnabledForCurrentUserLevel(_currentEvent))
            {
                return false;
            }

            return true;
        }

        private void AddEventIntroDialogIfNecessary()
        {
            if (!ShouldShowIntroDialog())
            {
                return;
            }

            AddNoticeDialogForEvent(_currentEvent, LimitedTimeEventNoticeType.EventNoticeTypeIntro);
        }

        private void HandleCompleteEventsIfNecessary()
        {
            // Scans the full event list rather than the buckets, so it still runs when a
            // non-forced RefreshEvents skipped rebuilding. HandleEventCompleted applies the
            // CanCompleteEvent filter.
            foreach (ILimitedTimeEvent limitedTimeEvent in LimitedTimeEventListFactory.GetEventsList())
            {
                if (!limitedTimeEvent.IsExpiredEvent() && !limitedTimeEvent.IsActiveEvent())
                {
                    continue;
                }

                LimitedTimeEventProgress eventProgress = limitedTimeEvent.GetEventProgress();

                if (eventProgress.HasSeenCompleteDialog())
                {
                    continue;
                }

                HandleEventCompleted(limitedTimeEvent);
            }
        }

        private bool ShouldShowEventMainDialog()
        {
            if (_currentEvent == null)
            {
                return false;
            }

            LimitedTimeEventProgress eventProgress = _currentEvent.GetEventProgress();

            // The main dialog follows the intro, and is never shown for an expired, almost-expired
            // or completable event.
            if (!eventProgress.HasSeenIntroDialog())
            {
                return false;
            }

            if (eventProgress.HasSeenCompleteDialog())
            {
                return false;
            }

            if (_currentEvent.IsExpiredEvent())
            {
                return false;
            }

            if (_currentEvent.IsAlmostExpiredEvent())
            {
                return false;
            }

            if (CanCompleteEvent(_currentEvent))
            {
                return false;
            }

            // A multi-task event whose current task can be completed skips the cooldown and shows
            // the main dialog on every tick that reaches this point.
            if (CanCompleteCurrentTaskOfEvent(_currentEvent) && !_currentEvent.IsSingleTaskEvent())
            {
                return true;
            }

            int eventDialogCooldown = AppConstants.Instance.LTEDialogPopupCooldown;
            int now = (int)TimeUtils.Now;
            long lastSeenTime = eventProgress.LastEventDialogSeenTime;
            // Mathf.Abs means a last-seen time in the future is also measured by its distance from
            // now. The times are in whatever units TimeUtils.Now and LastEventDialogSeenTime
            // share.
            long delta = (long)Mathf.Abs(now - lastSeenTime);

            // This equals lastSeenTime == 0 or delta >= cooldown. Example: with a cooldown of
            // 3600, now at 10000 and last seen at 7000, delta is 3000, so the dialog stays hidden.
            // With last seen at 0 it shows.
            return (lastSeenTime != 0 && delta >= eventDialogCooldown) || (lastSeenTime == 0);
        }

        private void AddEventMainDialogIfNecessary()
        {
            if (!ShouldShowEventMainDialog())
            {
                return;
            }

            AddNoticeDialogForEvent(_currentEvent, LimitedTimeEventNoticeType.EventNoticeTypeMainDialog);
        }

        private bool ShouldShowEventAlmostExpiredDialog()
        {
            if (_currentEvent == null)
            {
                return false;
            }

            LimitedTimeEventProgress eventProgress = _currentEvent.GetEventProgress();
            
            // The almost-expired notice is shown at most once, only after the intro, and never
            // after the expired or complete dialog.
            if (!eventProgress.HasSeenIntroDialog())
            {
                return false;
            }
            
            if (eventProgress.HasSeenExpiredDialog())
            {
                return false;
            }
            
            if (eventProgress.HasSeenCompleteDialog())
            {
                return false;
            }

            if (eventProgress.HasSeenAlmostExpiredDialog())
            {
                return false;
            }

            return _currentEvent.IsAlmostExpiredEvent();
        }

        private void AddEventAlmostExpiredDialogIfNecessary()
        {
            if (!ShouldShowEventAlmostExpiredDialog())
            {
                return;
            }

            AddNoticeDialogForEvent(_currentEvent, LimitedTimeEventNoticeType.EventNoticeTypeAlmostExpired);
        }

        private ILimitedTimeEvent EventToShowExpiredDialogFor()
        {
            // Walks the full list in order and returns the first match, or the null-object event
            // when none qualifies.
            foreach (ILimitedTimeEvent limitedTimeEvent in LimitedTimeEventListFactory.GetEventsList())
            {
                if (limitedTimeEvent.IsExpiredEvent())
                {
                    LimitedTimeEventProgress eventProgress = limitedTimeEvent.GetEventProgress();

                    // A completable event whose complete dialog is unseen is skipped, so its
                    // completion notice comes before any expired notice.
                    if (CanCompleteEvent(limitedTimeEvent) && !eventProgress.HasSeenCompleteDialog())
                    {
                        continue;
                    }

                    // Events whose intro was never seen never get an expired notice.
                    if (eventProgress.HasSeenIntroDialog() && !eventProgress.HasSeenExpiredDialog())
                    {
                        return limitedTimeEvent;
                    }
                }
            }

            return NullLimitedTimeEvent.Instance;
        }

        private void AddEventExpiredDialogIfNecessary()
        {
            // Called on every tick even when nothing qualifies. Filtering happens only inside
            // AddNoticeDialogForEvent's checks.
            ILimitedTimeEvent eventToShowExpiredDialogFor = EventToShowExpiredDialogFor();

            AddNoticeDialogForEvent(eventToShowExpiredDialogFor, LimitedTimeEventNoticeType.EventNoticeTypeExpired);
        }

        private void HandleUserChanged()
        {
            // This instance stops polling and listening before its replacement starts. The
            // replacement's constructor starts a new coroutine and new subscriptions. The current
            // event and pending count are not carried over.
            Cleanup();

            // The replacement shares the same change-event controller, so change events already
            // queued are kept.
            _manager.Configure(new BingoEventDelegate(_changeEventController));
        }

		public void AttachToEvents()
		{
			// Registers for both game begin and game end. These drive _shouldSuppressRefresh, and
			// DetachFromEvents removes the same pair.
			EventManager.AttachListener<BingoGameBeginEvent>(this);
            EventManager.AttachListener<BingoGameEndEvent>(this);
		}

		public void DetachFromEvents()
		{
			EventManager.DetachListener<BingoGameBeginEvent>(this);
			EventManager.DetachListener<BingoGameEndEvent>(this);
		}
	}
}
