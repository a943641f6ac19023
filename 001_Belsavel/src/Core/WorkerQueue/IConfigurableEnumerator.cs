namespace Belsavel.Core.WorkerQueue
{
	/// <summary>
	/// A worker of a WorkerQueue: Configure starts it on an item, MoveNext steps it until it returns
	/// false, and Reset then finishes it.
	/// </summary>
	public interface IConfigurableEnumerator<T>
	{
		void Configure(T item);
	}
}
