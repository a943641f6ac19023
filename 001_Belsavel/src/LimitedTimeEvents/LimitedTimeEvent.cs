/*
 * Reads an event's id, times, type and minimum level straight from its server message and
 * classifies the event against the current time, truncated to int for every comparison. The user's
 * progress for the event comes from LimitedTimeEventProgressDictionary and is created there on
 * first request.
 */
using Belsavel.Core;

namespace Belsavel.LimitedTimeEvents
{
    /// <summary>
    /// Holds an event from a LimitedTimeEventMessage.
    /// </summary>
    public class LimitedTimeEvent : ILimitedTimeEvent
    {
        private LimitedTimeEventMessage _eventMessage;

        public LimitedTimeEvent(LimitedTimeEventMessage message)
        {
            _eventMessage = message;
        }

        public int EventId
        {
            get {
                return _eventMessage.eventId;
            }
        }

        public int StartTime
        {
            get {
                return _eventMessage.startTime;
            }
        }

        public int EndTime
        {
            get {
                return _eventMessage.endTime;
            }
        }

        public int EventType
        {
            get {
                return _eventMessage.eventType;
            }
        }

        public int MinLevel
        {
            get {
                return _eventMessage.minLevel;
            }
        }

        public bool IsUpcomingEvent()
        {
            return ((int)TimeUtils.Now < StartTime);
        }

        public bool IsActiveEvent()
        {
            // Active means neither upcoming nor expired, so both ends count: with StartTime 100
            // and EndTime 200 the event is active at 100 and at 200.
            return !(IsUpcomingEvent() || IsExpiredEvent());
        }

        public bool IsExpiredEvent()
        {
            return (EndTime < (int)TimeUtils.Now);
        }

        public bool IsAlmostExpiredEvent()
        {
            int threshold = _eventMessage.almostExpiredThreshold;
            // Both bounds are strict: with EndTime 1000 and a threshold of 100 this is true from
            // 901 to 999, and false at 900 and at 1000 even though the event is still active at
            // 1000.
            return ((int)TimeUtils.Now < EndTime && (int)TimeUtils.Now > (EndTime - threshold));
        }

        public bool HasUserStarted()
        {
            LimitedTimeEventProgress eventProgress = GetEventProgress();
            // May create a progress record as a side effect, through GetEventProgress.
            return eventProgress.HasSeenIntroDialog();
        }

        public int GetTaskCount()
        {
            return 0;
        }

        public ILimitedTimeEventTask GetTaskAtIndex(int taskIndex)
        {
            return NullLimitedTimeEventTask.Instance;
        }

        public LimitedTimeEventProgress GetEventProgress()
        {
            LimitedTimeEventProgress eventProgress = LimitedTimeEventProgressDictionary.Instance.GetEventProgressById(EventId);
            if (eventProgress == null) {
                eventProgress = LimitedTimeEventProgressDictionary.Instance.AddEventProgress(EventId);
                // A record first created after the event has ended is marked as having seen the
                // expired dialog.
                if (IsExpiredEvent()) {
                    eventProgress.UpdateDialogSeenState(LimitedTimeEventDialogSeenState.DialogSeenStateExpired);
                }
            }
            return eventProgress;
        }

    }
}
