using Belsavel.Core.ChangeEvents;

namespace Belsavel.GlobalCraftQueue
{
	/// <summary>
	/// The wrapper the change-event factory puts around a FertilizeGlobalCraftChangeEventMessage.
	/// </summary>
	public class FertilizeGlobalCraftChangeEvent : ChangeEventWrapper<FertilizeGlobalCraftChangeEventMessage>
	{
	}
}
