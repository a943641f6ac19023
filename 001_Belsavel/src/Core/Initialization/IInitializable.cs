/*
 * A component with separate pre-login and main initialization, exposing status and a failure
 * message.
 */
namespace Belsavel.Core.Initialization {

public interface IInitializable {
	string InitializeErrorMessage { get; }
	bool InitializedFailed { get; }
	bool IsInitialized { get; }
	void Initialize();
	void InitializeBeforeLogin();
}
}
