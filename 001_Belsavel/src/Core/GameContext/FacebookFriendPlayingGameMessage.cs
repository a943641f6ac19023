/*
 * Plain protobuf message of two public strings, with no constructor or logic.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
	public class FacebookFriendPlayingGameMessage : ProtobufMessage
	{
		public string fbuid;
		public string name;
	}
}
