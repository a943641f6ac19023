/*
 * A hook run after a change event submission, given the event version.
 */
namespace Belsavel.Core.ChangeEvents {

public interface IChangeEventPostCommitHook {
	void HandleActionsAfterSubmit (uint eventVersion);
}
}
