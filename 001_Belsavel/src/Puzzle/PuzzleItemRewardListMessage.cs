/*
 * Names a ProtobufList whose entries are PuzzleItemRewardMessage.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Puzzle
{
	public class PuzzleItemRewardListMessage : ProtobufList<PuzzleItemRewardMessage>
	{
	}
}
