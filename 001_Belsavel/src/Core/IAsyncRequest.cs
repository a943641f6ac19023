/*
 * Read-only status of an async request: error, finished flag and progress.
 */
namespace Belsavel.Core {

public interface IAsyncRequest {
	string Error { get; }
	bool IsFinished { get; }
	float Progress { get; }
}

}
