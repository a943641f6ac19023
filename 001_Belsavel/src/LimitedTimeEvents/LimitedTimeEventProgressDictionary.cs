/*
 * Indexes the server's event progress list by event id and adds blank records for events that have
 * none. HandleDataUpdated rebuilds the index from scratch on each update, while AddEventProgress
 * also appends the new message to the model's data array, so the record sits in Data.values beside
 * the received ones.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.LimitedTimeEvents
{
    public class LimitedTimeEventProgressDictionary : GameContextModel<LimitedTimeEventProgressListMessage>
    {
        private static LimitedTimeEventProgressDictionary _instance;
        private Dictionary<int, LimitedTimeEventProgress> _eventProgressDictionary = new Dictionary<int, LimitedTimeEventProgress>();

        public static LimitedTimeEventProgressDictionary Instance
        {
            get {
                if (_instance == null) {
                    _instance = new LimitedTimeEventProgressDictionary();
                }
                return _instance;
            }
        }

        public LimitedTimeEventProgress GetEventProgressById(int eventId)
        {
            // Returns null for an unknown id.
            return _eventProgressDictionary.GetValueOrDefault(eventId);
        }

        protected override void HandleDataUpdated(LimitedTimeEventProgressListMessage data)
        {
            _eventProgressDictionary.Clear();

            // Clearing first means a null message or a null list leaves the index empty.
            if (data == null || data.values == null) {
                return;
            }

            // build a dictionary for data
            for (int i = 0; i < data.values.Length; i++) {
                var eventProgress = new LimitedTimeEventProgress(data.values[i]);
                // Dictionary.Add throws ArgumentException if two entries share an event id.
                _eventProgressDictionary.Add(eventProgress.EventId, eventProgress);
           }
        }

        public LimitedTimeEventProgress AddEventProgress(int eventId)
        {
            var eventProgress = GetEventProgressById(eventId);
            if (eventProgress != null) {
                return eventProgress;
            }

            var eventProgressMessage = new LimitedTimeEventProgressMessage();
            eventProgressMessage.eventId = eventId;
            eventProgressMessage.currentTaskId = 0;
            eventProgressMessage.lastEventDialogSeenTime = 0;
            eventProgressMessage.eventDialogSeenFlag = 0;

            if (Data != null && Data.values != null) {
                // Arrays cannot grow, so a copy one element longer is made and the new message
                // goes in its last slot; with two stored entries the new array has three and the
                // new one sits at index 2.
                LimitedTimeEventProgressMessage[] progressList = new LimitedTimeEventProgressMessage[Data.values.Length + 1];
                Data.values.CopyTo(progressList, 0);
                progressList[progressList.Length - 1] = eventProgressMessage;
                Data.values = progressList;
            }

            eventProgress = new LimitedTimeEventProgress(eventProgressMessage);
            // When Data or its values are null the new record lives only in this index, until the
            // next HandleDataUpdated clears it and rebuilds from incoming data.
            _eventProgressDictionary.Add(eventProgress.EventId, eventProgress);

            return eventProgress;
       }
    }
}
