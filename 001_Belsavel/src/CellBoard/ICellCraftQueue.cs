namespace Belsavel.CellBoard
{
	/// <summary>
	/// The craft queue a board item runs.
	/// </summary>
	public interface ICellCraftQueue
	{
	}
}
