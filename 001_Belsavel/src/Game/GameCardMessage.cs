/*
 * One game card as message data: its numbers and its special-tile distributions.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Game.Bingo;

namespace Belsavel.Game
{
	public class GameCardMessage : ProtobufMessage
	{
		public int[] numbers;
		public SpecialTileDistributionMessage[] specialTileDistributionList;
	}
}
