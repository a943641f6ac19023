/*
 * API request to generate and start a bingo game. It holds the room, card counts, energy bet per
 * card, a cost group and a client currency group, and the tournament request types nest it as
 * generateGameRequest.
 */
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.API
{
	public class GenerateAndStartBingoGameMessage : ProtobufMessage, IAPIRequest
	{
		/// <summary>
		/// Storage behind the explicit IAPIRequest.RequestMessage property.
		/// </summary>
		public RequestMessage RequestMessage;

		RequestMessage IAPIRequest.RequestMessage
		{
			get { return RequestMessage; }
			set { RequestMessage = value; }
		}
		public int roomId;
		public int cardCount;
		public int autoDaubCardCount;
		public int energyBetPerCard;
		public GameCurrencyAmountGroupMessage cost;
		public GameCurrencyAmountGroupMessage clientCurrency;
		/// <summary>
		/// No constructor sets this, so it stays false unless assigned afterwards.
		/// </summary>
		public bool allowFreeRetry;

		public GenerateAndStartBingoGameMessage()
		{
		}

		/// <summary>
		/// The argument order differs from the field order: energyBetPerCard comes last.
		/// </summary>
		public GenerateAndStartBingoGameMessage(int roomId, int cardCount, int autoDaubCardCount, GameCurrencyAmountGroupMessage cost, GameCurrencyAmountGroupMessage clientCurrency, int energyBetPerCard)
		{
			this.roomId = roomId;
			this.cardCount = cardCount;
			this.autoDaubCardCount = autoDaubCardCount;
			this.cost = cost;
			this.clientCurrency = clientCurrency;
			this.energyBetPerCard = energyBetPerCard;
		}
	}
}
