using Belsavel.Core;
using Belsavel.Items;

namespace Belsavel.Puzzle
{
	/// <summary>
	/// The player's puzzle data from the game context; Inventory is null until it has arrived.
	/// </summary>
	public class PuzzleUserInfo : GameContextModel<IPuzzleUserInfoMessage, PuzzleUserInfo>
	{
		public ItemQuantityListMessage Inventory
		{
			get { return Data != null ? Data.Inventory : null; }
		}
	}
}
