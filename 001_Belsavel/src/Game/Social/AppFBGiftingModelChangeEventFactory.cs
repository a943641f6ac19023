/*
 * Builds Facebook gifting change events. Sending requests, sending gifts, and accepting or
 * ignoring requests pass straight to a base FBGiftingModelChangeEventFactory, and
 * collect-and-resend throws. Collecting gifts is handled here: the gifts go to AppGiftHandler,
 * which returns the rewards given. Each reward becomes one AppGiftCollectionMessage, and all of
 * them are wrapped in a single AppCollectGiftChangeEventMessage.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Social;
using System;
using System.Collections.Generic;


namespace Belsavel.Game.Social
{
    public class AppFBGiftingModelChangeEventFactory : IFBGiftingModelChangeEventFactory
    {
        private FBGiftingModelChangeEventFactory _baseFactory;

        public AppFBGiftingModelChangeEventFactory()
        {
            // Each instance owns one base factory, created here and used by all the pass-through
            // methods.
            _baseFactory = new FBGiftingModelChangeEventFactory();
        }

        public IChangeEvent MakeSendRequestChangeEventMessage(List<FacebookFriendPlayingGameMessage> friends, int requestItemId)
        {
            return _baseFactory.MakeSendRequestChangeEventMessage(friends, requestItemId);
        }

        public IChangeEvent MakeSendGiftChangeEventMessage(List<FacebookFriendPlayingGameMessage> friends, int giftItemId)
        {
            return _baseFactory.MakeSendGiftChangeEventMessage(friends, giftItemId);
        }

        public IChangeEvent MakeAcceptRequestChangeEventMessage(List<ReceivedRequestMessage> receivedRequests)
        {
            return _baseFactory.MakeAcceptRequestChangeEventMessage(receivedRequests);
        }

        public IChangeEvent MakeIgnoreRequestChangeEventMessage(List<ReceivedRequestMessage> receivedRequests)
        {
            return _baseFactory.MakeIgnoreRequestChangeEventMessage(receivedRequests);
        }

        public IChangeEvent MakeCollectAndResendGiftChangeEventMessage(List<GiftMessage> receivedGifts)
        {
            // Always throws, with a NotImplementedException as the inner exception, so callers
            // must not route collect-and-resend through this factory.
            throw new Exception("Collect and Resend is intentionally not implemented, as this is not the way bingo works." + 
                "If you are intending to use this function please implement it" , new NotImplementedException());
        }

        public IChangeEvent MakeCollectGiftChangeEventMessage(List<GiftMessage> receivedGifts)
        {
            // Each GiftRewardGiven returned here yields exactly one collection entry, in the same
            // order.
            GiftRewardGiven[] rewardsGiven = AppGiftHandler.HandleGiftsAccepted(receivedGifts);
            Game.Social.ChangeEvent.AppGiftCollectionMessage[] giftCollections = MakeAppGiftCollectionMessages(rewardsGiven);
            return new Game.Social.ChangeEvent.AppCollectGiftChangeEventMessage(giftCollections);
        }

        // Private API
        //
        private Game.Social.ChangeEvent.AppGiftCollectionMessage[] MakeAppGiftCollectionMessages(GiftRewardGiven[] rewardsGiven)
        {
            // The array is sized to the rewards, so entries match them one to one by index. An
            // empty rewards array gives an empty array.
            var collections = new Game.Social.ChangeEvent.AppGiftCollectionMessage[rewardsGiven.Length];
            for (int i = 0; i < rewardsGiven.Length; i++)
            {
                GiftRewardGiven reward = rewardsGiven[i];
                Currency.GameCurrencyAmountGroupMessage gameCurrencyAmountGroupMessage = Currency.CurrencyRewardFactory.MakeCurrencyAmountGroupMessage(reward.currencyRewardsGiven);
                // Carries the gift's id, sender profile id and item id, the currency rewards
                // converted into an amount group message, and the power-up ids given.
                collections[i] = new Game.Social.ChangeEvent.AppGiftCollectionMessage(reward.giftMessage.giftId, reward.giftMessage.senderProfileId, reward.giftMessage.itemId, gameCurrencyAmountGroupMessage, reward.powerUpIdsGiven);
            }
            return collections;
        }
    }
}
