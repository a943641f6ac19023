/*
 * Serialized wrapper holding an array of pathfinding rooms.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Pathfinding
{
	public class PathfindingRoomListMessage : ProtobufMessage
	{
		public PathfindingRoomMessage[] values;
	}
}
