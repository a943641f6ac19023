/*
 * Serialized wrapper holding an array of rooms.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	public class RoomListMessage : ProtobufMessage
	{
		public RoomMessage[] values;
	}
}
