using Belsavel.Core.ChangeEvents;

namespace Belsavel.CellBoard
{
	/// <summary>
	/// The wrapper of the cell and craft change events that have none of their own.
	/// </summary>
	public class CellChangeEvent : ChangeEventWrapper<IChangeEvent>
	{
	}
}
