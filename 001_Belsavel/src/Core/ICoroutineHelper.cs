/*
 * Start, stop, pause and resume control of a coroutine, with queries for running and paused state.
 */
namespace Belsavel.Core {

public interface ICoroutineHelper {
	void Pause();
	void Resume();
	bool IsPaused();
	void Start();
	void Stop();
	bool IsRunning();
}

}
