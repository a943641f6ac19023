/*
 * One collected gift: the gift id, the profile id, the gift item id, the currency rewarded, and
 * the power-ups given as an id-to-count map.
 */
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.Social.ChangeEvent
{
	public class AppGiftCollectionMessage : ProtobufMessage
	{
		public string giftId;
		public string profileId;
		public int giftItemId;
		public GameCurrencyAmountGroupMessage currencyRewarded;
		public IntToIntDictionaryMessage powerupIdsGiven;

		public AppGiftCollectionMessage()
		{
		}

		public AppGiftCollectionMessage(string giftId, string profileId, int giftItemId, GameCurrencyAmountGroupMessage currencyRewarded, Dictionary<int, int> powerupIdsGiven)
		{
			this.giftId = giftId;
			this.profileId = profileId;
			this.giftItemId = giftItemId;
			this.currencyRewarded = currencyRewarded;
			// The wrapper is always created, so powerupIdsGiven is never null after this
			// constructor. With a null dictionary argument its data is simply left unset.
			this.powerupIdsGiven = new IntToIntDictionaryMessage();
			if (powerupIdsGiven != null)
			{
				// Copied, so later changes to the caller's dictionary do not reach the message.
				this.powerupIdsGiven.data = new Dictionary<int, int>(powerupIdsGiven);
			}
		}
	}
}
