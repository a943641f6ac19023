/*
 * Protobuf message for a bingo event: its limited-time event base, its tasks, a cap on chest
 * payouts per game, and display images and texts.
 */
using Belsavel.Core.Protobuf;
using Belsavel.LimitedTimeEvents;

namespace Belsavel.Game.BingoEvents
{
	public class BingoEventMessage : ProtobufMessage
	{
		public LimitedTimeEventMessage eventMessage;
		public BingoEventTaskMessage[] tasks;
		public int maxChestPayoutPerGame;
		public string iconImage;
		public string bodyTextComplete;
		public string bodyTextIncomplete;
		public string tableauImage;
	}
}
