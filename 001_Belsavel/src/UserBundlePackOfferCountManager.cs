/*
 * Tracks how many times each bundle pack has been offered to the user, indexed by bundle id over
 * the server's list message. HandleDataUpdated rebuilds the index from the incoming values. Reads
 * and increments both go through GetOfferCountMessageFor, which creates a zero record for an
 * unknown id. Without data, both public methods log a warning and do nothing, and reads return 0.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.LorreNo;

using System.Collections.Generic;

namespace Belsavel
{
    namespace BundlePacks {
        public class UserBundlePackOfferCountManager
            : GameContextModel<UserBundlePackOfferCountListMessage, UserBundlePackOfferCountManager> 
        {
            private Dictionary<int, UserBundlePackOfferCountMessage> _map 
                = new Dictionary<int, UserBundlePackOfferCountMessage>();
            
            public int OfferCountFor(int bundleId)
            {
                if (! HasData()) {
                    UnityEngine.Debug.LogWarning("OfferCountFor - " + 
                                                 bundleId + 
                                                 " will not do anything because no data!");
                    return 0;
                }
                
                var offerCountMessage = GetOfferCountMessageFor(bundleId);
                
                return offerCountMessage.offerCount;
            }

            public void IncrementOfferCountFor(int bundleId)
            {
                if (! HasData()) {
                    UnityEngine.Debug.LogWarning("IncrementOfferCountFor - " + 
                                                 bundleId + 
                                                 " will not do anything because no data!");
                    return;
                }
                
                var offerCountMessage = GetOfferCountMessageFor(bundleId);
                // Increments the record object held in the map directly.
                offerCountMessage.offerCount++;
            }

            protected override void HandleDataUpdated(UserBundlePackOfferCountListMessage data)
            {
                // Null data or a null values array leaves the existing index untouched.
                if (data == null || 
                    data.values == null)
                {
                    return;
                }
                
                _map.Clear();
                for (int i = 0; i < data.values.Length; i++) 
                {
                    var offerCountMessage = data.values[i];
                    // If two entries share a bundleId, the later one wins.
                    _map[offerCountMessage.bundleId] = offerCountMessage;
                }
            }
            
            private UserBundlePackOfferCountMessage GetOfferCountMessageFor(int bundleId)
            {
                var offerCountMessage = _map.GetValueOrDefault(bundleId);
                if (offerCountMessage == null)
                {
                    // Maintaining tabs on locally created objects so 
                    // they get reported back to the server.
                    offerCountMessage = new UserBundlePackOfferCountMessage(bundleId);
                    _map[bundleId] = offerCountMessage; 
                    // Data.values is rebuilt from the whole map, so it holds the new record
                    // alongside the existing ones.
                    Data.values = _map.Values.ToArray();
                }
                
                return offerCountMessage;
            }
        }   
    }
}
