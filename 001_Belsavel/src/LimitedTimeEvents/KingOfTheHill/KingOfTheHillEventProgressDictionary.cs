/*
 * Keeps the progress records from the latest progress list in a map keyed by promotion event id,
 * and rebuilds the whole map on every data update. Lookups return null for an id with no entry.
 */
using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
    public class KingOfTheHillEventProgressDictionary : GameContextModel<KingOfTheHillEventProgressListMessage, KingOfTheHillEventProgressDictionary>
    {
        public KingOfTheHillEventProgressDictionary()
        {
        }
        
        public KingOfTheHillEventProgress GetProgressByEventId(int eventId)
        {
            return _progressDictionary.GetValueOrDefault(eventId);
        }
        
        protected override void HandleDataUpdated(KingOfTheHillEventProgressListMessage data)
        {
            // Cleared first, so a null update leaves the map empty.
            _progressDictionary.Clear();
            
            if(data == null || data.values == null)
            {
                return;
            }
            
            for(int i=0; i < data.values.Length; i++)
            {
                KingOfTheHillEventProgress progress = new KingOfTheHillEventProgress(data.values[i]);
                // Dictionary.Add throws if two records share a promotion event id.
                _progressDictionary.Add(progress.PromotionEventId, progress);
            }
        }
        
        private Dictionary<int, KingOfTheHillEventProgress> _progressDictionary = new Dictionary<int, KingOfTheHillEventProgress>();
    }
}
