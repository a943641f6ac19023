/*
 * Protobuf message defining one win pattern as the card tile indices it covers.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Bingo
{
	public class WinPatternMessage : ProtobufMessage
	{
		public int winPatternId;
		public int[] tileIndices;
	}
}
