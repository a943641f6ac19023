using Belsavel.Core.Protobuf;
using Belsavel.Items;
using Belsavel.Puzzle;

namespace Belsavel.Core.GameContext
{
	public class PuzzleUserInfoMessage : ProtobufMessage, IPuzzleUserInfoMessage
	{
		/// <summary>
		/// Not on the wire in this model.
		/// </summary>
		public ItemQuantityListMessage inventory;

		ItemQuantityListMessage IPuzzleUserInfoMessage.Inventory
		{
			get { return inventory; }
		}
	}
}
