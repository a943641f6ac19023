/*
 * Protobuf map message from string keys to FacebookFriendPlayingGameMessage values, adding nothing
 * to its base.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
	public class FacebookFriendPlayingGameDictionaryMessage : ProtobufMapMessage<string, FacebookFriendPlayingGameMessage>
	{
	}
}
