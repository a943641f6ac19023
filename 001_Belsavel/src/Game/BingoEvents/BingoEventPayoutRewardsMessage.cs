/*
 * Protobuf message of the payouts a player earned for one event task.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.BingoEvents
{
	public class BingoEventPayoutRewardsMessage : ProtobufMessage
	{
		public int eventId;
		public int taskId;
		public string[] payoutsEarned;
	}
}
