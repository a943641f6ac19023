/*
 * Holds the server-sent bundle pack catalogue plus the user's current pack record, and decides
 * which pack to offer next. GetNextBundlePackId runs each catalogue entry through
 * DoesUserMeetRequirementsForBundlePack and keeps the highest-priority match, or returns 0. The
 * checks cover the date window, level range, payer status, chain rules, offer counts and time
 * since last purchase. SetUserBundlePack records the chosen pack with an end time and caches its
 * message, which backs the display properties, and MarkUserBundlePackAsPurchased closes it.
 * IsUserReadyForNextBundle holds off the next cycle until the pack's cooldown has run past its end
 * time.
 */
using UnityEngine;
using System.Collections.Generic;

using Belsavel.LorreNo;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.BundlePacks.UI;

namespace Belsavel
{
    namespace BundlePacks
    {
        public class BundlePacksInfo : GameContextModel<BundlePacksInfoMessage, BundlePacksInfo>
        {
            //these are not the same states than the ones used in the UI. These are here so we know what's going on inside
            
            #region DataStructures
            
            const int USER_BUNDLE_PACK_FLAGS_NONE = 0;
            /// <summary>
            /// Bit value stored in userBundlePack.bundleFlags and tested through
            /// IsUserBundleFlagSet.
            /// </summary>
            const int USER_BUNDLE_PACK_FLAGS_PURCHASED = 1;
            
            /// <summary>
            /// Bit values for a catalogue entry's flags. Each is a separate bit so they combine;
            /// for example, 6 means low priority plus chain.
            /// </summary>
            const int BUNDLE_PACK_FLAGS_NONE = 0;
            const int BUNDLE_PACK_FLAGS_ONLY_BUY_ONCE = 1;
            const int BUNDLE_PACK_FLAGS_LOW_PRIORITY = 2;
            const int BUNDLE_PACK_FLAGS_CHAIN = 4;
            
            /// <summary>
            /// Caches the catalogue entry for the user's current pack. It is filled lazily from
            /// Data and replaced by SetUserBundlePack.
            /// </summary>
            BundlePackMessage _activeBundlePackMessage;
            private BundlePackMessage ActiveBundlePackMessage
            {
                get
                {
                    // The lookup only runs while the cache is null, so after the first successful
                    // lookup the cached message is kept even if Data.userBundlePack changes by
                    // another route.
                    if(_activeBundlePackMessage == null && HasUserBundlePack())
                    {
                        _activeBundlePackMessage = Data.bundlePacks.data.GetValueOrDefault(Data.userBundlePack.bundleId);
                    }
                    return _activeBundlePackMessage;
                } 
                set
                {
                    _activeBundlePackMessage = value;
                }
            }
            #endregion
            //user

            public bool HasUserBundlePack()
            {
                // A pack counts only if the user record exists and its bundleId still has an entry
                // in the catalogue. A record pointing at a pack missing from the catalogue reads
                // as no pack.
                if (!HasData() || Data.userBundlePack == null) {
                    return false;
                }
                
                if (Data.bundlePacks.data.GetValueOrDefault(Data.userBundlePack.bundleId) == null) {
                    return false;
                }
                
                return true;
            }
            
            public bool IsUserReadyForNextBundle()
            {
                if ( ! HasUserBundlePack() ) {
                    return true;
                }
                
                // A bundle id missing from the catalogue gives cooldown 0. Example: endTime 4600
                // and cooldown 600 mean the user is ready only once Now exceeds 5200.
                long cooldown = GetCooldownForBundleId(Data.userBundlePack.bundleId);
                
                return Data.userBundlePack.endTime + cooldown < TimeUtils.Now;
            }
            
            
            public int GetNextBundlePackId()
            {
                if ( ! HasData() || Data.bundlePacks == null ) {
                    return 0;
                }
                
                // Keeps only the packs the user qualifies for and takes the one with the highest
                // priority. A null result, when nothing qualifies, gives 0 below.
                var bestBundlePack = Data.bundlePacks.data.Values.GetWhereEnumerable( (bundlePackMessage) => DoesUserMeetRequirementsForBundlePack(bundlePackMessage) ).Max( p => p.priority );
                
                if (bestBundlePack == null) {
                    return 0;
                }
                
                return bestBundlePack.bundleId;
            }
            
            public bool IsUserBundlePackPurchased()
            {
                return IsUserBundleFlagSet(USER_BUNDLE_PACK_FLAGS_PURCHASED);
            }
            
            /// <summary>
            /// True only when the user's current pack has this id and its purchased bit is clear. A
            /// null userBundlePack makes the id comparison false, so the flag is never read in that
            /// case.
            /// </summary>
            public  bool IsUserBundlePackOnlySeen( int bundlePackId )
            {
                //user's current bundle pack is bundlePack and 
                //user's current bundle pack is not purchased
                return Data.userBundlePack?.bundleId == bundlePackId && ! IsUserBundleFlagSet( USER_BUNDLE_PACK_FLAGS_PURCHASED );
            }
            
            public void SetUserBundlePack( int bundleId, long seenTime )
            {
                // The catalogue entry for bundleId must exist, because its duration sets the end
                // time: seenTime 1000 with duration 3600 gives endTime 4600. Any earlier record,
                // including its purchased bit, is replaced.
                ActiveBundlePackMessage = Data.bundlePacks.data.GetValueOrDefault(bundleId);
                

                Data.userBundlePack = new UserBundlePackMessage();
                Data.userBundlePack.bundleId = bundleId;
                Data.userBundlePack.endTime = seenTime + ActiveBundlePackMessage.duration;
                Data.userBundlePack.bundleFlags = USER_BUNDLE_PACK_FLAGS_NONE;
            }
            
            public void MarkUserBundlePackAsPurchased()
            {
                //A bit hacky, to avoid the double purchase. 
                //When we purchase an item, we set the time left to 0, so we don't show a new bundle while we are checking
                //with the server
                Data.userBundlePack.endTime = TimeUtils.Now;

                // The OR keeps any other bits already set in bundleFlags.
                Data.userBundlePack.bundleFlags |= USER_BUNDLE_PACK_FLAGS_PURCHASED;

            }

            //ActiveBundlePack
            public bool ShouldShowTimer()
            {
                return !ActiveBundlePackMessage.displayInfo.hideTimer;
            }

            public string LabelInPlaceOfTimer
            {
                get
                {
                    return ActiveBundlePackMessage.displayInfo.labelInPlaceOfTimer;
                }
            }
            
            public List<BundlePackContentMessage> Content
            {
                get
                {
                    return ActiveBundlePackMessage.content;
                }
            }
            
            public string ProductId 
            {
                get
                {
                    return ActiveBundlePackMessage.productId;
                }
            }
            
            public long TimeLeft { 
                get
                {
                    
                    // The result is endTime minus Now, so it turns negative after expiry; it is 0
                    // only when there is no current pack.
                    if( HasUserBundlePack() )
                    {
                        return Data.userBundlePack.endTime - TimeUtils.Now;
                    }
                    
                    return 0;
                }
            }
            
            public string Title 
            {
                get
                {
                    return ActiveBundlePackMessage.displayInfo.title;
                }
            }
            
            public List<int> FeaturedItemIds
            {
                get
                {
                    return ActiveBundlePackMessage.displayInfo.featuredItemIds;
                }
            }
            
            public string OldProductId 
            {
                get
                {
                    return ActiveBundlePackMessage.displayInfo.oldProduct;
                }
            }
            
            public int DisplayedDiscount
            {
                get
                {
                    return ActiveBundlePackMessage.displayInfo.discount;
                }
            }


            public int RepeatableBundlePackNoPaymentCooldown
            {
                get {
                    return Data.repeatableBundlePackNoPaymentCooldown;
                }
            }
            
            private long GetCooldownForBundleId( int bundleId )
            {
                var bundlePackMessage = Data.bundlePacks.data.GetValueOrDefault(bundleId);
                if(bundlePackMessage != null)
                {
                    return bundlePackMessage.cooldown;
                }
                return 0;
            }
            
            private bool IsUserBundleFlagSet(int flag)
            {
                // True only when every bit in flag is set on the user's record.
                return (Data.userBundlePack.bundleFlags & flag) == flag;
            }
            
            private bool IsBundleFlagSet(BundlePackMessage bundlePack, int flag)
            {
                return (bundlePack.flags & flag) == flag;
            }

            /// <summary>
            /// A chain pack is hidden unless one of two things holds: it is the user's current
            /// unpurchased pack, or the user's current pack is listed in its previousPurchaseIds
            /// and has been bought. Only the single current user record is checked, so buying an
            /// earlier pack that has since been replaced does not unlock it.
            /// </summary>
            private bool IsBundlePackBlockedByChain( BundlePackMessage bundlePack )
            {
                if( !IsBundleFlagSet(bundlePack, BUNDLE_PACK_FLAGS_CHAIN))
                {
                    //it's not a chain bundle
                    return false;
                }

                if ( IsUserBundlePackOnlySeen(bundlePack.bundleId) ) 
                {
                    //we already saw this pack. Ignore the main criteria
                    return false;
                }
                
                // A chain pack with no previousPurchaseIds list stays blocked unless the seen case
                // above applied.
                if( bundlePack.criteria.previousPurchaseIds != null )
                {
                    foreach (var someOtherPackId in bundlePack.criteria.previousPurchaseIds)
                    {
                        
                        if( Data.userBundlePack?.bundleId == someOtherPackId
                            && IsUserBundlePackPurchased() ) {
                            //Some other bundle pack that we saw before allows this bundle pack to shop
                            return false;
                        }
                    }
                }
                
                return true;
            }

            private bool IsBundlePackOfferCountRequirementFulfilled(BundlePackMessage bundlePackMessage)
            {
                if (bundlePackMessage.criteria.offerCountRequirements == null ||
                    bundlePackMessage.criteria.offerCountRequirements.data == null)
                {
                    return true;
                }
                
                // Each entry maps a bundle id to a minimum number of times that pack must have
                // been offered. For example, {7: 3} passes only once pack 7 has been offered 3 or
                // more times, and an empty map passes. Reading the count for an id with no record
                // creates a zero record in UserBundlePackOfferCountManager.
                return bundlePackMessage.criteria.offerCountRequirements.data.All((kvp) =>
                {
                    var bundleId = kvp.Key;
                    var requiredOfferCount = kvp.Value;
                    
                    return UserBundlePackOfferCountManager.Instance.
                        OfferCountFor(bundleId) >= requiredOfferCount;
                });
            }
            
            private bool DoesUserMeetRequirementsForBundlePack( BundlePackMessage bundlePackMessage )
            {
                if(bundlePackMessage == null) 
                {
                    return false;
                }
                
                // Both ends of the window are inclusive: a pack qualifies exactly at startTime and
                // exactly at endTime.
                if( bundlePackMessage.startTime > TimeUtils.Now || TimeUtils.Now > bundlePackMessage.endTime ) 
                {
                    return false;
                }

                var userLevel = UserInfo.Instance.Level;
                // minLevel and maxLevel are inclusive as well.
                if(userLevel > bundlePackMessage.maxLevel
                    || userLevel < bundlePackMessage.minLevel)
                {
                    return false;
                }

                var isPayer = UserInfo.Instance.IsPayer;
                // Each pack opts in separately for payers and non-payers; if both criteria are
                // false, no user qualifies.
                if( isPayer && !bundlePackMessage.criteria.Payer ) {
                    return false;
                }
                
                if( !isPayer && !bundlePackMessage.criteria.NonPayer ) 
                {
                    return false;
                }

                if (IsBundlePackBlockedByChain(bundlePackMessage))
                {
                    return false;
                }

                if ( ! IsBundlePackOfferCountRequirementFulfilled(bundlePackMessage) )
                {
                    return false;
                }

                int lastPurchase = UserInfo.Instance.LastPurchaseTime;
                // The gap must be strictly greater than the threshold. With the last purchase at
                // 1000 and a threshold of 3600, the pack is rejected at Now 4600 and accepted from
                // 4601. With a threshold of 0, a purchase stamped at the current time still
                // blocks.
                if( TimeUtils.Now - lastPurchase <= bundlePackMessage.criteria.numberOfSecondsSinceLastPurchase )
                {
                    return false;
                }
                
                return true;
            }
        }
    }
}
