using Belsavel.Core.ChangeEvents;

namespace Belsavel.GlobalCraftQueue
{
	/// <summary>
	/// The wrapper the change-event factory puts around a StoreGlobalCraftChangeEventMessage.
	/// </summary>
	public class StoreGlobalCraftChangeEvent : ChangeEventWrapper<StoreGlobalCraftChangeEventMessage>
	{
	}
}
