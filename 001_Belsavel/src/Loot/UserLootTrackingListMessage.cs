/*
 * Carries UserLootTrackingMessage entries in a plain array field rather than as a ProtobufList.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Loot
{
	public class UserLootTrackingListMessage : ProtobufMessage
	{
		public UserLootTrackingMessage[] values;
	}
}
