namespace Belsavel.Crafting
{
	/// <summary>
	/// A message that carries a craft definition.
	/// </summary>
	public interface ICraftMessage
	{
		CraftMessage BaseCraft { get; }
	}
}
