/*
 * Wraps one LimitedTimeEventProgressMessage and reads and writes its fields directly, so every
 * change lands in that message. The seen flag is a bit set of LimitedTimeEventDialogSeenState
 * values: UpdateDialogSeenState adds a bit and stamps the time, and each HasSeen check tests one
 * bit.
 */
using Belsavel.Core;

namespace Belsavel.LimitedTimeEvents
{
    public class LimitedTimeEventProgress
    {
        private LimitedTimeEventProgressMessage _eventProgressMessage;

        public LimitedTimeEventProgress(LimitedTimeEventProgressMessage eventProgressMessage)
        {
            _eventProgressMessage = eventProgressMessage;
        }

        public int EventId
        {
            get {
                return _eventProgressMessage.eventId;
            }
            // The setters are private; outside code changes progress only through
            // FinishCurrentTask and UpdateDialogSeenState.
            private set {
                _eventProgressMessage.eventId = value;
            }
        }

        public int CurrentTaskIndex
        {
            get {
                return _eventProgressMessage.currentTaskId;
            }
            private set {
                _eventProgressMessage.currentTaskId = value;
            }
        }

        public int LastEventDialogSeenTime
        {
            get {
                return _eventProgressMessage.lastEventDialogSeenTime;
            }
            private set {
                _eventProgressMessage.lastEventDialogSeenTime = value;
            }
        }

        public int EventDialogSeenFlag
        {
            get {
                return _eventProgressMessage.eventDialogSeenFlag;
            }
            private set {
                _eventProgressMessage.eventDialogSeenFlag = value;
            }
        }

        public void FinishCurrentTask()
        {
            // Moves to the next task by adding one to currentTaskId; the index is not compared
            // with any task count here.
            CurrentTaskIndex += 1;
        }

        public bool HasSeenIntroDialog()
        {
            // A bit test rather than equality, so this stays true after other states are added: a
            // flag holding Intro and Complete passes both this check and HasSeenCompleteDialog.
            return ((EventDialogSeenFlag & (int)LimitedTimeEventDialogSeenState.DialogSeenStateIntro) > 0);
        }

        public bool HasSeenCompleteDialog()
        {
            return ((EventDialogSeenFlag & (int)LimitedTimeEventDialogSeenState.DialogSeenStateComplete) > 0);
        }

        public bool HasSeenAlmostExpiredDialog()
        {
            return ((EventDialogSeenFlag & (int)LimitedTimeEventDialogSeenState.DialogSeenStateAlmostExpired) > 0);
        }

        public bool HasSeenExpiredDialog()
        {
            return ((EventDialogSeenFlag & (int)LimitedTimeEventDialogSeenState.DialogSeenStateExpired) > 0);
        }

        public void UpdateDialogSeenState(LimitedTimeEventDialogSeenState seenState)
        {
            // OR only adds bits, so seen states accumulate and this class never clears one; the
            // time stored is the current time truncated to int.
            EventDialogSeenFlag |= (int)seenState;
            LastEventDialogSeenTime = (int)TimeUtils.Now;
        }
    }
}
