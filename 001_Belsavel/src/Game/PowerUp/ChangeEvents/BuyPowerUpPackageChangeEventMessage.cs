using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.PowerUp.ChangeEvents
{
	public class BuyPowerUpPackageChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;
		public int itemId;
		public string hash;
		public IntToIntDictionaryMessage powerUpsAdded;
		public GameCurrencyAmountGroupMessage clientCostSpent;
	}
}
