/*
 * API request to enter a flash tournament, carrying room, tournament and match numbers plus a
 * currency cost group. Its RequestMessage field doubles as the IAPIRequest property.
 */
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.API
{
	public class EnterFlashTournamentMessage : ProtobufMessage, IAPIRequest
	{
		/// <summary>
		/// Storage behind the explicit IAPIRequest.RequestMessage property; the constructors leave
		/// it null.
		/// </summary>
		public RequestMessage RequestMessage;

		RequestMessage IAPIRequest.RequestMessage
		{
			get { return RequestMessage; }
			set { RequestMessage = value; }
		}
		public int roomId;
		public int tournamentId;
		public int matchNumber;
		public GameCurrencyAmountGroupMessage cost;

		public EnterFlashTournamentMessage()
		{
		}

		public EnterFlashTournamentMessage(int roomId, int tournamentId, int matchNumber, GameCurrencyAmountGroupMessage cost)
		{
			this.roomId = roomId;
			this.tournamentId = tournamentId;
			this.matchNumber = matchNumber;
			// The cost group is stored by reference, so later changes to it show in this request.
			this.cost = cost;
		}
	}
}
