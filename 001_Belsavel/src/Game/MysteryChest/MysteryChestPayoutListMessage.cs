/*
 * Serialized wrapper holding an array of chest payouts.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.MysteryChest
{
	public class MysteryChestPayoutListMessage : ProtobufMessage
	{
		public MysteryChestPayoutMessage[] values;
	}
}
