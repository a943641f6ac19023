/*
 * Protobuf message placing one special tile id at a card tile index.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Bingo
{
	public class SpecialTileDistributionMessage : ProtobufMessage
	{
		public int tileIndex;
		public int specialTileId;
	}
}
