using Belsavel.Items;

namespace Belsavel.Puzzle
{
	/// <summary>
	/// The player's puzzle data: the items the player holds.
	/// </summary>
	public interface IPuzzleUserInfoMessage
	{
		ItemQuantityListMessage Inventory { get; }
	}
}
