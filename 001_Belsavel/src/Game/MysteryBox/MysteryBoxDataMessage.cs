/*
 * One mystery box's settings and counters: a level gate, free-play interval and last free play,
 * free and paid play counts, cost, free and paid payout tables, and scripted outcomes stored as
 * int-to-int maps.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.MysteryBox
{
	public class MysteryBoxDataMessage : ProtobufMessage
	{
		public int mysteryBoxId;
		public int minLevel;
		public long timeInterval;
		public long lastFreePlay;
		public int numFreeTimesPlayed;
		public int numPaidTimesPlayed;
		public int numFreeTrials;
		public bool supportsPeriodicFreePlay;
		public GameCurrencyAmountGroupMessage costGroupMessage;
		public MysteryBoxPayoutMessage[] freePayouts;
		public MysteryBoxPayoutMessage[] paidPayouts;
		public IntToIntDictionaryMessage freeScriptedOutcome;
		public IntToIntDictionaryMessage paidScriptedOutcome;
		public IntToIntDictionaryMessage overallScriptedOutcome;
	}
}
