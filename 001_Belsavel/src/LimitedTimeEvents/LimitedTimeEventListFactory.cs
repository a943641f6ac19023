/*
 * Holds one static ILimitedTimeEventList for the whole process and hands out a lazily created
 * NullLimitedTimeEventList until SetEventsList supplies another one.
 */
using Belsavel.Core;

namespace Belsavel.LimitedTimeEvents
{
    public class LimitedTimeEventListFactory
    {
        private static ILimitedTimeEventList _eventsList;
        private static ILimitedTimeEventList _defaultEventsList;

        private static ILimitedTimeEventList DefaultEventsList
        {
            get {
                if (_defaultEventsList == null) {
                    _defaultEventsList = new NullLimitedTimeEventList();
                }
                return _defaultEventsList;
            }
        }

        public static ILimitedTimeEventList GetEventsList()
        {
            if (_eventsList == null)
                return DefaultEventsList;
            else
                return _eventsList;
        }

        public static void SetEventsList(ILimitedTimeEventList eventsList)
        {
            // Passing null makes both getters fall back to the default list again.
            _eventsList = eventsList;
        }

        /// <summary>
        /// Falls back to the default list when none is set, so an id lookup always reaches some
        /// list's GetEventById.
        /// </summary>
        public static ILimitedTimeEvent GetEventById(int eventId)
        {
            //Make sure we have a valid event list. Don't rely on callers to handle this case.
            if (_eventsList == null) {
                return DefaultEventsList.GetEventById(eventId);
            } else {
                return _eventsList.GetEventById(eventId);
            }
        }
    }
}
