/*
 * Protobuf message listing the collection rewards for a game.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Collectibles
{
	public class CollectionRewardListMessage : ProtobufMessage
	{
		public CollectionRewardMessage[] values;
	}
}
