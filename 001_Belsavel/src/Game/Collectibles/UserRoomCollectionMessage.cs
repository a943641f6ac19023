/*
 * Protobuf message of a room's owned collection pieces, held as an int mask.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Collectibles
{
	public class UserRoomCollectionMessage : ProtobufMessage
	{
		public int roomId;
		public int ownedCollectionMask;
	}
}
