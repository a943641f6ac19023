/*
 * A worker that reports whether it is running and can be stopped.
 */
namespace Belsavel.Core.WorkerQueue {

public interface IWorker {
	bool IsRunning { get; }
	void Stop();
}

}
