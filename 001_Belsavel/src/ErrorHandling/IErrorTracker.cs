/*
 * Exposes one integer error code from an error tracker.
 */
namespace Belsavel.ErrorHandling {

    public interface IErrorTracker{
        int ErrorCode();
    }

}
