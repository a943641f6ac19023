/*
 * Wraps one event progress message, and every read and write goes straight to that message, so
 * changes made here are seen by anything holding the same message. Which dialogs were seen is kept
 * as a bit mask that is set and cleared one flag at a time, and times are stored as longs with 0
 * meaning unset.
 */
namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
    using Belsavel.Core;
    using Belsavel.Social;
    
    public class KingOfTheHillEventProgress
    {
        // - Component Lifecycle
        public KingOfTheHillEventProgress(KingOfTheHillEventProgressMessage eventProgressMessage)
        {
            _eventProgressMessage = eventProgressMessage;
        }
        
        // - Interface
        public int PromotionEventId
        {
            get { return _eventProgressMessage.promotionEventId; }
        }
        
        public int BracketId
        {
            get { return _eventProgressMessage.bracketId; }
        }
 
        public bool IsDialogSeenFlagSet(DialogSeenFlag flag)
        {
            // True when the flag's bit is set in the mask.
            return (_eventProgressMessage.dialogSeenFlag & (int)flag) != 0;
        }
        
        public void SetDialogSeenFlag(DialogSeenFlag flag)
        {
            _eventProgressMessage.dialogSeenFlag |= (int)flag;
        }

        public void UnsetDialogSeenFlag(DialogSeenFlag flag)
        {
            // Clears only the given bit: a mask of 3 with flag 1 cleared becomes 2.
            _eventProgressMessage.dialogSeenFlag &= ~(int)flag;
        }
        
        /// <summary>
        /// Time since enthronement measured against TimeUtils.Now, or 0 when the player has never
        /// been crowned.
        /// </summary>
        public long GetEnthronementDuration()
        {
            if(EnthronementTime > 0)
            {
                return TimeUtils.Now - EnthronementTime;
            }
            else
            {
                return 0;
            }
        }
        
        public long EnthronementTime
        {
            get { return _eventProgressMessage.enthronementTime; }
            set { _eventProgressMessage.enthronementTime = value; }
        }

        public long DethronementTime
        {
            get { return _eventProgressMessage.dethronementTime; }
            set { _eventProgressMessage.dethronementTime = value; }
        }
        
        public ForeignUserInfo DethronedByUserInfo
        {
            // Each read wraps the message again, and setting null stores an empty user message
            // rather than null.
            get { return new ForeignUserInfo(_eventProgressMessage.dethronedByUserInfo); }
            set 
            {
                if(value != null)
                {
                    _eventProgressMessage.dethronedByUserInfo = value.Message();
                }
                else
                {
                    _eventProgressMessage.dethronedByUserInfo = new ForeignUserInfoMessage();
                }
            }
        }
        
        public int LastBeatenLevel
        {
            get { return _eventProgressMessage.lastBeatenLevel; }
            set { _eventProgressMessage.lastBeatenLevel = value; }
        }

        public int Points
        {
            get { return _eventProgressMessage.points; }
            set { _eventProgressMessage.points = value; }
        }
        
        public int WorldId
        {
            get { return _eventProgressMessage.worldId; }
        }
        
        private KingOfTheHillEventProgressMessage _eventProgressMessage;
        
        // - Types
        public enum DialogSeenFlag
        {
            /// <summary>
            /// Has no bit, so IsDialogSeenFlagSet always returns false for it.
            /// </summary>
            DialogSeenFlagNone = 0,
            DialogSeenFlagDethronement = 1,
        }
    }
}
