using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.Tournament
{
	public class CollectTournamentRewardChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage baseChangeEvent;
		public int tournamentId;
		public IntToIntDictionaryMessage powerUpsRewarded;
		public GameCurrencyAmountGroupMessage currencyRewarded;
	}
}
