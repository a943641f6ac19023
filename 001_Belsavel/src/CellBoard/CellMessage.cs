using Belsavel.Core.Protobuf;

namespace Belsavel.CellBoard
{
	public class CellMessage : ProtobufMessage
	{
		public ulong cellId;
	}
}
