/*
 * Declares a ProtobufMessage that adds no fields of its own.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Puzzle
{
	public class TileSlotMessage : ProtobufMessage
	{
	}
}
