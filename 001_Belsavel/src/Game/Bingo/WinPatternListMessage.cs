/*
 * Protobuf message of win patterns: standard bingo patterns, collection patterns, and collection
 * patterns in groups.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Bingo
{
	public class WinPatternListMessage : ProtobufMessage
	{
		public WinPatternMessage[] bingoStandardWinPatterns;
		public WinPatternMessage[] collectionWinPatterns;
		public GroupedWinPatternsMessage[] groupedCollectionWinPatterns;
	}
}
