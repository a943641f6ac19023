namespace Belsavel.GlobalCraftQueue
{
	/// <summary>
	/// A message that carries a shared craft queue definition.
	/// </summary>
	public interface IGlobalCraftQueueMessage
	{
		GlobalCraftQueueMessage BaseGlobalCraftQueue { get; }
	}
}
