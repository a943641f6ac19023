using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.Tournament
{
	public class CollectFlashTournamentRewardChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage baseChangeEvent;
		public int bracketId;
		public IntToIntDictionaryMessage powerUpsRewarded;
		public GameCurrencyAmountGroupMessage currencyRewarded;
	}
}
