/*
 * Says whether failures should be tracked and offers a cleanup call.
 */
namespace Belsavel.Core {

public interface IFailureTrackerDelegate {
	bool ShouldTrackFailures();
	void Cleanup();
}

}
