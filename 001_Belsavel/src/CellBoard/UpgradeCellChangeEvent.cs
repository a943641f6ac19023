using Belsavel.Core.ChangeEvents;

namespace Belsavel.CellBoard
{
	/// <summary>
	/// The wrapper the change-event factory puts around a UpgradeCellChangeEventMessage.
	/// </summary>
	public class UpgradeCellChangeEvent : ChangeEventWrapper<UpgradeCellChangeEventMessage>
	{
	}
}
