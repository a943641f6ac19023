/*
 * Protobuf message listing the special tile definitions by id.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Bingo
{
	public class SpecialTileListMessage : ProtobufMessage
	{
		public SpecialTileMessage[] values;
	}
}
