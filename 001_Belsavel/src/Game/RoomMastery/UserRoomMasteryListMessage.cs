/*
 * A typed list of room mastery entries; all list behaviour comes from ProtobufList.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.RoomMastery
{
	public class UserRoomMasteryListMessage : ProtobufList<UserRoomMasteryMessage>
	{
	}
}
