/*
 * Counts, for four kinds of social request (asking for help and gifting, each sent or accepted),
 * how many have been used, and turns those counts into remaining allowances. Callers query the Get
 * methods and report what they actually did through the On methods. Both sides go through two
 * private helpers that share one dictionary per kind. Each dictionary is keyed by item id, with
 * key 0 standing for all items together. A factory interface is also declared that turns friends,
 * received requests or received gifts into change events.
 */
using System.Collections.Generic;

using UnityEngine;

using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;

namespace Belsavel.Social
{
    public interface IAppRequestManager
    {        
        int GetNumAskForHelpAcceptRequestsAllowed();
        int GetNumAskForHelpAcceptRequestsAllowed(int itemId);        
        int GetNumAskForHelpSendRequestsAllowed();   
        int GetNumAskForHelpSendRequestsAllowed(int itemId);        
        int GetNumGiftAcceptRequestsAllowed();   
        int GetNumGiftAcceptRequestsAllowed(int itemId);
        int GetNumGiftSendRequestsAllowed();   
        int GetNumGiftSendRequestsAllowed(int itemId);
        void OnAskForHelpSent(int itemId, int numRequests);        
        void OnAskForHelpAccepted(int itemId, int numRequests);        
        void OnGiftsSent(int itemId, int numRequests);        
        void OnGiftsAccepted(int itemId, int numRequests);
    }
}

namespace Belsavel.Social
{
    /// <summary>
    /// The player's social request allowance from the "AppRequestUserInfo" game-context data: for
    /// each kind of request, how many more may be sent or accepted, overall or for one item. The
    /// allowance is the server's limit less what was used; the message carries neither in this
    /// build, so nothing is allowed until the server grants it. Counts used this session are kept
    /// until the next data update.
    /// </summary>
    public class AppRequestManager : GameContextModel<AppRequestUserInfoMessage>, IAppRequestManager
    {
        /// <summary>
        /// Key reserved for the all-items total. The parameterless getters read it, and Use adds
        /// every item-specific use to it as well, so an item id of 0 cannot be told apart from the
        /// total.
        /// </summary>
        private const int kAnyItem = 0;

        /// <summary>
        /// Used counts per item id for each request kind. Keys appear only after a use and vanish
        /// on the next data update; a missing key reads as zero.
        /// </summary>
        private readonly Dictionary<int, int> _askForHelpSent = new Dictionary<int, int>();
        private readonly Dictionary<int, int> _askForHelpAccepted = new Dictionary<int, int>();
        private readonly Dictionary<int, int> _giftsSent = new Dictionary<int, int>();
        private readonly Dictionary<int, int> _giftsAccepted = new Dictionary<int, int>();

        /// <summary>
        /// Each overload pair picks one dictionary; the no-argument form asks for the all-items
        /// total.
        /// </summary>
        public int GetNumAskForHelpAcceptRequestsAllowed() { return Allowed(_askForHelpAccepted, kAnyItem); }
        public int GetNumAskForHelpAcceptRequestsAllowed(int itemId) { return Allowed(_askForHelpAccepted, itemId); }
        public int GetNumAskForHelpSendRequestsAllowed() { return Allowed(_askForHelpSent, kAnyItem); }
        public int GetNumAskForHelpSendRequestsAllowed(int itemId) { return Allowed(_askForHelpSent, itemId); }
        public int GetNumGiftAcceptRequestsAllowed() { return Allowed(_giftsAccepted, kAnyItem); }
        public int GetNumGiftAcceptRequestsAllowed(int itemId) { return Allowed(_giftsAccepted, itemId); }
        public int GetNumGiftSendRequestsAllowed() { return Allowed(_giftsSent, kAnyItem); }
        public int GetNumGiftSendRequestsAllowed(int itemId) { return Allowed(_giftsSent, itemId); }

        /// <summary>
        /// Apart from the clear on data update, these are the only writers of the counts, and a
        /// call shows up at once in both the item's getter and the total getter.
        /// </summary>
        public void OnAskForHelpSent(int itemId, int numRequests) { Use(_askForHelpSent, itemId, numRequests); }
        public void OnAskForHelpAccepted(int itemId, int numRequests) { Use(_askForHelpAccepted, itemId, numRequests); }
        public void OnGiftsSent(int itemId, int numRequests) { Use(_giftsSent, itemId, numRequests); }
        public void OnGiftsAccepted(int itemId, int numRequests) { Use(_giftsAccepted, itemId, numRequests); }

        /// <summary>
        /// Only the used counts are reset here; nothing from the message is read.
        /// </summary>
        protected override void HandleDataUpdated(AppRequestUserInfoMessage data)
        {
            _askForHelpSent.Clear();
            _askForHelpAccepted.Clear();
            _giftsSent.Clear();
            _giftsAccepted.Clear();
        }

        /// <summary>
        /// The server's limit is not in the message, so the limit is zero.
        /// </summary>
        private static int Allowed(Dictionary<int, int> used, int itemId)
        {
            const int limit = 0;
            int count;
            used.TryGetValue(itemId, out count);
            // Clamped so the result never goes below zero: with the limit of 0 and 3 uses
            // recorded, 0 - 3 = -3 and Max returns 0.
            return Mathf.Max(0, limit - count);
        }

        /// <summary>
        /// A use counts against the item and against the overall allowance.
        /// </summary>
        private static void Use(Dictionary<int, int> used, int itemId, int numRequests)
        {
            int count;
            used.TryGetValue(itemId, out count);
            // Example: two gift sends for item 7, then one more, leave [7] = 3 and [0] = 3; a
            // later send with item 0 raises only [0], to 4.
            used[itemId] = count + numRequests;
            // Skipped for item 0, since its count was just updated above as the total and adding
            // again would double it.
            if (itemId != kAnyItem)
            {
                used.TryGetValue(kAnyItem, out count);
                used[kAnyItem] = count + numRequests;
            }
        }
    }
}

namespace Belsavel.Social
{
    /// <summary>
    /// Each method builds one change event: sending a request or a gift to a list of friends for a
    /// given item id, or accepting, ignoring, collecting, or collecting and resending received
    /// requests and gifts.
    /// </summary>
    public interface IFBGiftingModelChangeEventFactory
    {
        IChangeEvent MakeSendRequestChangeEventMessage(
            List<FacebookFriendPlayingGameMessage> friends,
            int                                    requestItemId);

        IChangeEvent MakeSendGiftChangeEventMessage(
            List<FacebookFriendPlayingGameMessage> friends,
            int                                    giftItemId);

        IChangeEvent MakeAcceptRequestChangeEventMessage(
            List<ReceivedRequestMessage> receivedRequests);

        IChangeEvent MakeIgnoreRequestChangeEventMessage(
            List<ReceivedRequestMessage> receivedRequests);

        IChangeEvent MakeCollectAndResendGiftChangeEventMessage(
            List<GiftMessage> receivedGifts);

        IChangeEvent MakeCollectGiftChangeEventMessage(
            List<GiftMessage> receivedGifts);
    }      
}
