/*
 * Forwards event checks, dialog bookkeeping, refreshes and UI callbacks to a single
 * ILimitedTimeEventDelegate installed with Configure. Until a delegate is set, the forwarding
 * calls do nothing, yes/no queries return false and event-returning queries return null.
 * EventWithId instead reads the event list from LimitedTimeEventListFactory without touching the
 * delegate.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.LimitedTimeEvents
{
    public class LimitedTimeEventManager : ManagedSingleton<LimitedTimeEventManager>
    {
        /// <summary>
        /// The one delegate behind most members; null until Configure is called.
        /// </summary>
        private ILimitedTimeEventDelegate _delegate;

        // active limited time event that has not been completed
        public Dictionary<int, ILimitedTimeEvent> activeEvents = new Dictionary<int, ILimitedTimeEvent>();

        // upcoming events
        public Dictionary<int, ILimitedTimeEvent> incomingEvents = new Dictionary<int, ILimitedTimeEvent>();

        // expired event that has not shown final expired dialog
        public Dictionary<int, ILimitedTimeEvent> expiredWithDialogToShowEvents = new Dictionary<int, ILimitedTimeEvent>();

        /// <summary>
        /// Passes disposal on to the current delegate, if one is installed.
        /// </summary>
        public override void Dispose()
        {
            if (_delegate != null) {
                _delegate.Dispose();
            }
        }

        public void Configure(ILimitedTimeEventDelegate limitedTimeEventDelegate)
        {
            // The old delegate is disposed only when replaced by a different instance; calling
            // Configure twice with the same one keeps it alive, and passing null disposes the old
            // one and leaves every forwarding call a no-op.
            if (_delegate != null && !ReferenceEquals(_delegate, limitedTimeEventDelegate)) {
                _delegate.Dispose();
            }
            _delegate = limitedTimeEventDelegate;
        }

        #region Handle events passed from UI

        /// <summary>
        /// UI callbacks are passed on with only the event id; any lookup of the event itself is
        /// left to the delegate.
        /// </summary>
        public void HandleTimerIconViewEndTimeReached(int eventId)
        {
            if (_delegate != null) {
                _delegate.HandleTimerIconViewEndTimeReached(eventId);
            }
        }

        public void HandleTimerIconViewHudIconTapped(int eventId)
        {
            if (_delegate != null) {
                _delegate.HandleTimerIconViewHudIconTapped(eventId);
            }
        }

        #endregion

        #region Check Event Status

        public ILimitedTimeEvent EventWithId(int eventId)
        {
            // Served by the factory, so a lookup works even before Configure and falls back to the
            // default list when no list has been set.
            return LimitedTimeEventListFactory.GetEventById(eventId);
        }

        public bool CanParticipateInEvent(ILimitedTimeEvent myEvent)
        {
            // The && short-circuits, so a null delegate is never called and the answer is false;
            // the other boolean queries follow the same pattern.
            return (_delegate != null && _delegate.CanParticipateInEvent(myEvent));
        }
        public bool IsEligibleForEvent(ILimitedTimeEvent myEvent)
        {
            return (_delegate != null && _delegate.IsEligibleForEvent(myEvent));
        }

        public bool EventEnabledForCurrentUserLevel(ILimitedTimeEvent myEvent)
        {
            return (_delegate != null && _delegate.EventEnabledForCurrentUserLevel(myEvent));
        }

        public bool CanCompleteEvent(ILimitedTimeEvent myEvent)
        {
            return (_delegate != null && _delegate.CanCompleteEvent(myEvent));
        }

        public bool IsEventExpiredWithDialogToShow(int eventId)
        {
            return false;
        }

        public bool CanShowEventIcon(ILimitedTimeEvent myEvent)
        {
            return (_delegate != null && _delegate.CanShowEventIcon(myEvent));
        }

        public ILimitedTimeEvent ActiveEventUserCanParticipateIn()
        {
            // Null here means either no delegate or no matching event from the delegate; callers
            // cannot tell the two apart.
            if (_delegate != null) {
                return _delegate.ActiveEventUserCanParticipateIn();
            }
            return null;
        }

        public ILimitedTimeEvent ActiveEventUserIsEligibleFor()
        {
            if (_delegate != null) {
                return _delegate.ActiveEventUserIsEligibleFor();
            }
           return null;
        }

        public Dictionary<int, ILimitedTimeEvent> allEventsAndExpiredEvents()
        {
            return null;
        }

        #endregion

        #region Start/End events

        public void ResetOnLogin()
        {
            // Calls the delegate twice, RefreshEvents(true) first and ResetOnLogin second; with no
            // delegate both are skipped.
            RefreshEvent(true);
            if (_delegate != null) {
                _delegate.ResetOnLogin();
            }
        }

        public void RefreshEventsAndNoticeOnGameContextUpdate()
        {
            if (_delegate != null) {
                _delegate.RefreshEventsAndNoticeOnGameContextUpdate();
            }
        }

        /// <summary>
        /// forceUpdate reaches the delegate's RefreshEvents unchanged.
        /// </summary>
        public void RefreshEvent(bool forceUpdate)
        {
            if (_delegate != null) {
                _delegate.RefreshEvents(forceUpdate);
            }
        }

        /// <summary>
        /// Takes the seen state as a plain int, while UpdateEventProgress takes the
        /// LimitedTimeEventDialogSeenState enum; both hand their values to the delegate as they
        /// are.
        /// </summary>
        public void SendSeenStateChangeEventMessage(int eventId, int eventDialogSeenState)
        {
            if (_delegate != null) {
                _delegate.SendSeenStateChangeEventMessage(eventId, eventDialogSeenState);
            }
        }

        public void AddNoticeDialogForEvent(ILimitedTimeEvent myEvent, LimitedTimeEventNoticeType noticeType)
        {
            if (_delegate != null) {
                _delegate.AddNoticeDialogForEvent(myEvent, noticeType);
            }
        }

        /// <summary>
        /// Each dialog callback from here on passes the event to the delegate and does nothing
        /// else.
        /// </summary>
        public void OnEventNoticeOKButtonPressed(ILimitedTimeEvent myEvent)
        {
            if (_delegate != null) {
                _delegate.OnEventNoticeOKButtonPressed(myEvent);
            }
        }

        public void OnEventIntroDialogSeen(ILimitedTimeEvent myEvent)
        {
            if (_delegate != null) {
                _delegate.OnEventIntroDialogSeen(myEvent);
            }
        }

        public void OnEventMainDialogSeen(ILimitedTimeEvent myEvent)
        {
            if (_delegate != null) {
                _delegate.OnEventMainDialogSeen(myEvent);
            }
        }

        public void OnEventAlmostExpiredDialogSeen(ILimitedTimeEvent myEvent)
        {
            if (_delegate != null) {
                _delegate.OnEventAlmostExpiredDialogSeen(myEvent);
            }
        }

        public void OnEventExpiredDialogSeen(ILimitedTimeEvent myEvent)
        {
            if (_delegate != null) {
                _delegate.OnEventExpiredDialogSeen(myEvent);
            }
        }

        public void OnEventCompleteDialogSeen(ILimitedTimeEvent myEvent)
        {
            if (_delegate != null) {
                _delegate.OnEventCompleteDialogSeen(myEvent);
            }
        }

        /// <summary>
        /// Each Add...DialogForEvent call just forwards the event; the manager keeps no record of
        /// dialogs it was asked to add.
        /// </summary>
        public void AddLockedDialogForEvent(ILimitedTimeEvent myEvent)
        {
            if (_delegate != null) {
                _delegate.AddLockedDialogForEvent(myEvent);
            }
        }

        public void AddTaskCompleteDialogForEvent(ILimitedTimeEvent myEvent)
        {
            if (_delegate != null) {
                _delegate.AddTaskCompleteDialogForEvent(myEvent);
            }
        }

        public void AddEventCompleteDialogForEvent(ILimitedTimeEvent myEvent)
        {
            if (_delegate != null) {
                _delegate.AddEventCompleteDialogForEvent(myEvent);
            }
        }

        public void AddConnectionDialogForEvent(ILimitedTimeEvent myEvent)
        {
            if (_delegate != null) {
                _delegate.AddConnectionDialogForEvent(myEvent);
            }
        }

        /// <summary>
        /// The manager does not touch LimitedTimeEventProgress itself; the event and seen state go
        /// to the delegate.
        /// </summary>
        public void UpdateEventProgress(ILimitedTimeEvent myEvent, LimitedTimeEventDialogSeenState seenState)
        {
            if (_delegate != null) {
                _delegate.UpdateEventProgress(myEvent, seenState);
            }
        }

        public void UpdateEventHUD(bool forceUpdate)
        {
            if (_delegate != null) {
                _delegate.UpdateEventHUD(forceUpdate);
            }
        }

        public void HandleTaskCompletedInEvent(ILimitedTimeEvent myEvent)
        {
            if (_delegate != null) {
                _delegate.HandleTaskCompletedInEvent(myEvent);
            }
        }

        public void HandleEventCompleted(ILimitedTimeEvent myEvent)
        {
            if (_delegate != null) {
                _delegate.HandleEventCompleted(myEvent);
            }
        }

        /// <summary>
        /// Returns false without a delegate, like the other boolean queries.
        /// </summary>
        public bool CanCompleteCurrentTaskOfEvent(ILimitedTimeEvent myEvent)
        {
            return (_delegate != null && _delegate.CanCompleteCurrentTaskOfEvent(myEvent));
        }

        /// <summary>
        /// Rewards are requested by event id rather than by event object; without a delegate the
        /// call has no effect.
        /// </summary>
        public void CollectEventCompletedRewards(int eventId)
        {
            if (_delegate != null) {
                _delegate.CollectEventCompletedRewards(eventId);
            }
        }

        #endregion
    }
}
