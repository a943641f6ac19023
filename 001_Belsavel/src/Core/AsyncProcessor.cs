namespace Belsavel.Core
{
	/// <summary>
	/// Holds the completion callback type of an IAsyncProcess.
	/// </summary>
	public class AsyncProcessor
	{
		public delegate void OnCompleteAction(IAsyncProcess process);
	}
}
