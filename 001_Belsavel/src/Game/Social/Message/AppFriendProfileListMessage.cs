/*
 * Serialized wrapper holding an array of friend profiles.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Social.Message
{
	public class AppFriendProfileListMessage : ProtobufMessage
	{
		public AppFriendProfileMessage[] values;
	}
}
