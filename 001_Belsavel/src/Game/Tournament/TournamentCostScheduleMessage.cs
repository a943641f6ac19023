using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.Tournament
{
	public class TournamentCostScheduleMessage : ProtobufMessage
	{
		public int[] keys;
		public GameCurrencyAmountGroupMessage[] values;
	}
}
