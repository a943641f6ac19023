using System.Collections.Generic;

using UnityEngine;

using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;

namespace Belsavel.Social
{
    /// <summary>
    /// The overloads without an item id give a count not tied to one item, and those with one give
    /// the count for that item.
    /// </summary>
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
        /// <summary>
        /// numRequests is how many requests this one call sent, counted against the allowed
        /// numbers.
        /// </summary>
        void OnAskForHelpSent(int itemId, int numRequests);        
        void OnAskForHelpAccepted(int itemId, int numRequests);        
        void OnGiftsSent(int itemId, int numRequests);        
        void OnGiftsAccepted(int itemId, int numRequests);
    }
}

namespace Belsavel.Social
{
    /// <summary>
    /// Each method turns one social action over a list of friends, requests or gifts into a change
    /// event.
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

        /// <summary>
        /// Differs from MakeCollectGiftChangeEventMessage in that the collected gifts are also sent
        /// back.
        /// </summary>
        IChangeEvent MakeCollectAndResendGiftChangeEventMessage(
            List<GiftMessage> receivedGifts);

        IChangeEvent MakeCollectGiftChangeEventMessage(
            List<GiftMessage> receivedGifts);
    }      
}
