using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.Tournament
{
	public class TournamentCostScheduleMessage : ProtobufMessage
	{
		public int[] keys;
		public GameCurrencyAmountGroupMessage[] values;

		/// <summary>
		/// Called by the type model before it writes keys and values.
		/// </summary>
		public void BeforeProtbufSerialize()
		{
		}

		/// <summary>
		/// Called by the type model after it reads keys and values.
		/// </summary>
		public void AfterProtobufDeserialize()
		{
		}
	}
}
