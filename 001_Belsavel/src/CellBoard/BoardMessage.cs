/*
 * Holds a single board id, which is zero until set.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.CellBoard
{
	public class BoardMessage : ProtobufMessage
	{
		public int boardId;
	}
}
