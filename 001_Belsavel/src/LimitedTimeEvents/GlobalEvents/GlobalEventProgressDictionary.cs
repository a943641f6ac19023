/*
 * Keeps the progress for every event received in the latest update, keyed by promotion event id,
 * and serves lookups for GlobalEventManager.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeEvents.GlobalEvents {
    public class GlobalEventProgressDictionary : GameContextModel<GlobalEventProgressListMessage, GlobalEventProgressDictionary> {

        private Dictionary<int, GlobalEventProgress> _progressDictionary = new Dictionary<int, GlobalEventProgress>();
        
        public GlobalEventProgress GetProgressByEventId(int eventId) {
            return _progressDictionary.GetValueOrDefault(eventId);
        }
        
        protected override void HandleDataUpdated (GlobalEventProgressListMessage data) {
            // Each update replaces the whole set, so a null message or null values leave no
            // progress.
            _progressDictionary.Clear();

            if(data == null || data.values == null) {
                return;
            }

            for(int i = 0; i<data.values.Length; i++) {
                var newProgress = new GlobalEventProgress(data.values[i]);
                // Dictionary.Add throws on a repeated promotion event id.
                _progressDictionary.Add(newProgress.PromotionEventId, newProgress);
            }
        }
    }
}
