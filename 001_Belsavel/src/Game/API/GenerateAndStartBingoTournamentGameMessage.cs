/*
 * API request that starts a bingo game in a tournament. It holds tournament, match and round ids
 * and nests a GenerateAndStartBingoGameMessage for the room, cards and currency.
 */
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.API
{
	public class GenerateAndStartBingoTournamentGameMessage : ProtobufMessage, IAPIRequest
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
		public int tournamentId;
		public int matchId;
		public int roundId;

		public GenerateAndStartBingoTournamentGameMessage()
		{
		}

		public GenerateAndStartBingoTournamentGameMessage(int tournamentId, int matchId, int roundId, int roomId, int cardCount, int autoDaubCardCount, GameCurrencyAmountGroupMessage cost, GameCurrencyAmountGroupMessage clientCurrency)
		{
			this.tournamentId = tournamentId;
			this.matchId = matchId;
			this.roundId = roundId;
			// Unlike the flash variant, the room id is kept only in the nested request, and the
			// energy bet is fixed at 0.
			this.generateGameRequest = new GenerateAndStartBingoGameMessage(roomId, cardCount, autoDaubCardCount, cost, clientCurrency, 0);
		}
	}
}
