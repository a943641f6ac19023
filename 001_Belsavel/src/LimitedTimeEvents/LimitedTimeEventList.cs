/*
 * Keeps events keyed by event id and serves them by id or by enumeration; enumeration yields the
 * dictionary's values in the dictionary's own order.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.LimitedTimeEvents
{
    [Serializable]
    public class LimitedTimeEventList : GameContextModel<LimitedTimeEventListMessage>, IEnumerable<ILimitedTimeEvent>, ILimitedTimeEventList
    {
        private Dictionary<int, ILimitedTimeEvent> _eventsDictionary = new Dictionary<int, ILimitedTimeEvent>();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public ILimitedTimeEvent GetEventById(int eventId)
        {
            // A missing id returns NullLimitedTimeEvent.Instance rather than null, so callers can
            // use the result without a null check.
            return _eventsDictionary.GetValueOrDefault(eventId, NullLimitedTimeEvent.Instance);
        }

        protected override void HandleDataUpdated(LimitedTimeEventListMessage data)
        {
        }

        public IEnumerator<ILimitedTimeEvent> GetEnumerator()
        {
            foreach (var entry in _eventsDictionary)
            {
                yield return entry.Value;
            }
        }
    }
}
