/*
 * Protobuf message whose inventory field is also exposed read-only through
 * IPuzzleUserInfoMessage.Inventory, which returns that same reference.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Items;
using Belsavel.Puzzle;

namespace Belsavel.Core.GameContext
{
	public class PuzzleUserInfoMessage : ProtobufMessage, IPuzzleUserInfoMessage
	{
		public ItemQuantityListMessage inventory;

		ItemQuantityListMessage IPuzzleUserInfoMessage.Inventory
		{
			get { return inventory; }
		}
	}
}
