/*
 * Build metadata: number and time, the repository path, and branch names and commit hashes for the
 * shared and game code.
 */
namespace Belsavel.Core.Initialization {

public interface IBuildInfo {
	int BuildNumber { get; }
	string BuildTime { get; }
	string GitPath { get; }
	string SharedBranchName { get; }
	string GameBranchName { get; }
	string SharedCommitHash { get; }
	string GameCommitHash { get; }
}

}
