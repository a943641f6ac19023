namespace Belsavel.CellBoard
{
	/// <summary>
	/// Told when its call-to-action bubble is tapped.
	/// </summary>
	public interface ICTATap
	{
		void OnCTATap();
	}
}
