/*
 * Pairs one chest payout reward with an integer weight.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.MysteryChest
{
	public class MysteryChestPayoutMessage : ProtobufMessage
	{
		public int weight;
		public MysteryChestPayoutRewardMessage rewardMessage;
	}
}
