/*
 * Protobuf message for one event task: its limited-time task base, header and body texts, separate
 * drop rates and rewards for payers and non-payers, payouts needed versus owned, and puzzle and
 * sentence content.
 */
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using Belsavel.Game.Rewards;
using Belsavel.LimitedTimeEvents;

namespace Belsavel.Game.BingoEvents
{
	public class BingoEventTaskMessage : ProtobufMessage
	{
		public LimitedTimeEventTaskMessage taskMessage;
		public string headerText;
		public string bodyTextComplete;
		public string bodyTextIncomplete;
		public int payerDropRate;
		public int nonPayerDropRate;
		public AppRewardMessage payerRewards;
		public AppRewardMessage nonPayerRewards;
		public string[] payoutsNeeded;
		public List<string> payoutsOwned;
		public string puzzleImage;
		public string wordsOfWeekSentence;
	}
}
