using Belsavel.Core.API;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.API
{
	public class EnterFlashTournamentMessage : ProtobufMessage
	{
		public RequestMessage RequestMessage;
		public int roomId;
		public int tournamentId;
		public int matchNumber;
		public GameCurrencyAmountGroupMessage cost;
	}
}
