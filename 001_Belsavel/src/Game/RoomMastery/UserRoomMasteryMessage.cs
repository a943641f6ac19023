/*
 * A room id paired with the player's mastery value for that room.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.RoomMastery
{
	public class UserRoomMasteryMessage : ProtobufMessage
	{
		public int roomId;
		public int mastery;
	}
}
