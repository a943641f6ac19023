/*
 * A startable process that signals completion through OnComplete.
 */
namespace Belsavel.Core {

public interface IAsyncProcess {
	event AsyncProcessor.OnCompleteAction OnComplete;
	void Start();
}

}
