/*
 * Protobuf list of the player's collection records for each room.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Collectibles
{
	public class UserRoomCollectionListMessage : ProtobufList<UserRoomCollectionMessage>
	{
	}
}
