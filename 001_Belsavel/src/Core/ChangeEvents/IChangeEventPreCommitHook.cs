/*
 * A hook that receives a change event and its version before submission and returns the event to
 * submit.
 */
namespace Belsavel.Core.ChangeEvents {

public interface IChangeEventPreCommitHook {
	IChangeEvent EditChangeEventBeforeSubmit (IChangeEvent eventMessage, uint eventVersion);
}
}
