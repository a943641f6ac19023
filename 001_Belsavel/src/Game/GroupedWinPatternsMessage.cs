/*
 * A group of win patterns, held as an array of pattern ids.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	public class GroupedWinPatternsMessage : ProtobufMessage
	{
		public int[] patternIds;
	}
}
