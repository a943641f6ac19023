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
	}
}
