namespace Belsavel.CellBoard
{
	/// <summary>
	/// An editable item that sits on the board grid (a wall decoration, for one).
	/// </summary>
	public interface IEditableGridItem : IEditableItem
	{
	}
}
