using Belsavel.Core.API;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.API
{
	public class GenerateAndStartBingoGameMessage : ProtobufMessage
	{
		public RequestMessage RequestMessage;
		public int roomId;
		public int cardCount;
		public int autoDaubCardCount;
		public int energyBetPerCard;
		public GameCurrencyAmountGroupMessage cost;
		public GameCurrencyAmountGroupMessage clientCurrency;
		public bool allowFreeRetry;
	}
}
