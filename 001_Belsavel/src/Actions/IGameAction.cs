namespace Belsavel.Actions
{
	/// <summary>
	/// A scripted step (camera move, highlight, room change) that can be run, stopped and undone.
	/// </summary>
	public interface IGameAction
	{
		void Execute();
		void Stop();
		void Undo();
	}
}
