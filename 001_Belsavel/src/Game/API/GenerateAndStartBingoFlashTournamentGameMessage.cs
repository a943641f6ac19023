/*
 * API request that starts a bingo game inside a flash tournament. It stores event, bracket, match,
 * round and room ids, and nests a GenerateAndStartBingoGameMessage built from the room, card
 * counts and currency groups.
 */
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.API
{
	public class GenerateAndStartBingoFlashTournamentGameMessage : ProtobufMessage, IAPIRequest
	{
		/// <summary>
		/// Storage behind the IAPIRequest property; the constructors leave it null.
		/// </summary>
		public RequestMessage RequestMessage;

		RequestMessage IAPIRequest.RequestMessage
		{
			get { return RequestMessage; }
			set { RequestMessage = value; }
		}
		public GenerateAndStartBingoGameMessage generateGameRequest;
		public int eventId;
		public int bracketId;
		public int matchId;
		public int roundId;
		/// <summary>
		/// The room id is kept both here and inside generateGameRequest, so changing one later does
		/// not change the other.
		/// </summary>
		public int roomId;

		public GenerateAndStartBingoFlashTournamentGameMessage()
		{
		}

		public GenerateAndStartBingoFlashTournamentGameMessage(int eventId, int bracketId, int matchId, int roundId, int roomId, int cardCount, int autoDaubCardCount, GameCurrencyAmountGroupMessage cost, GameCurrencyAmountGroupMessage clientCurrency)
		{
			this.eventId = eventId;
			this.bracketId = bracketId;
			this.matchId = matchId;
			this.roundId = roundId;
			this.roomId = roomId;
			// The nested request always gets an energy bet of 0 and leaves allowFreeRetry false.
			// Its own RequestMessage stays null.
			this.generateGameRequest = new GenerateAndStartBingoGameMessage(roomId, cardCount, autoDaubCardCount, cost, clientCurrency, 0);
		}
	}
}
