using Belsavel.Core.ChangeEvents;

namespace Belsavel.CellBoard
{
	/// <summary>
	/// The wrapper the change-event factory puts around an AddCellChangeEventMessage.
	/// </summary>
	public class AddCellChangeEvent : ChangeEventWrapper<AddCellChangeEventMessage>
	{
	}
}
