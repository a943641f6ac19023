/*
 * Protobuf message listing every bingo event definition.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.BingoEvents
{
	public class BingoEventListMessage : ProtobufMessage
	{
		public BingoEventMessage[] values;
	}
}
