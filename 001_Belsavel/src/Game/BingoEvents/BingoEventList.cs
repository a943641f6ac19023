/*
 * Keeps the current bingo-type limited-time events, keyed by event id, and rebuilds them from each
 * data message. HandleDataUpdated empties the dictionary and wraps each message entry in a new
 * BingoEvent. Lookups by id fall back to a shared null event, and enumeration yields the stored
 * events. The constructor subscribes to game context updates and HandleOnDispose unsubscribes.
 * Whenever an update includes this model's property, the limited-time event manager is told to
 * refresh its events and notices.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.LimitedTimeEvents;

namespace Belsavel.Game.BingoEvents
{
    public class BingoEventList : GameContextModel<BingoEventListMessage>, IEnumerable<ILimitedTimeEvent>, ILimitedTimeEventList
    {
        private Dictionary<int, ILimitedTimeEvent> _eventDictionary = new Dictionary<int, ILimitedTimeEvent>();

        // Constructor
        public BingoEventList()
        {
            GameContextController.OnGameContextUpdated += HandleOnGameContextUpdated;
        }

        // IEnumerable
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }

        // LifeCycle
        protected override void HandleOnDispose()
        {
            GameContextController.OnGameContextUpdated -= HandleOnGameContextUpdated;
        }

        // ILimitedTimeEventList
        public ILimitedTimeEvent GetEventById(int eventId)
        {
            // An unknown id returns NullLimitedTimeEvent.Instance instead of null, so callers can
            // chain calls on the result without a null check.
            return _eventDictionary.GetValueOrDefault(eventId, NullLimitedTimeEvent.Instance);
        }

        // Internal
        protected override void HandleDataUpdated(BingoEventListMessage data)
        {
            // The dictionary is cleared before the null checks, so a null message or null values
            // array leaves the list empty rather than stale.
            _eventDictionary.Clear();
            if (data == null || data.values == null)
            {
                return;
            }

            for (int i = 0; i < data.values.Length; ++i)
            {
                ILimitedTimeEvent bingoEvent = new BingoEvent(data.values[i]);
                // Dictionary.Add throws ArgumentException if two entries in one message share an
                // EventId.
                _eventDictionary.Add(bingoEvent.EventId, bingoEvent);
            }
        }

        private void HandleOnGameContextUpdated(Dictionary<string, object> updatedKeys)
        {
            // Updates that do not touch this model's own key are ignored, so unrelated context
            // changes trigger no refresh.
            if (!updatedKeys.ContainsKey(PropertyName))
            {
                return;
            }

            ManagedSingleton<LimitedTimeEventManager>.Instance.RefreshEventsAndNoticeOnGameContextUpdate();
        }

        // IEnumerator
        public IEnumerator<ILimitedTimeEvent> GetEnumerator()
        {
            foreach (var bingoEvent in _eventDictionary)
            {
                yield return bingoEvent.Value;
            }
        }
    }
}
