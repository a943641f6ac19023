/*
 * Protobuf list of the room ids the player has visited, stored as plain ints.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Bingo
{
	public class VisitedRoomIdListMessage : ProtobufList<int>
	{
	}
}
