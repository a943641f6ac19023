/*
 * A registry of packages by name and of those eligible for download, with a call that marks one
 * eligible and a flag for including dependencies.
 */
using System.Collections.Generic;

namespace Belsavel.Core {

public interface IPackageReporter {
	bool IncludeDependencies { get; }
	IDictionary<string, IPackage> Packages { get; }
	IDictionary<string, IPackage> PackagesEligibleForDownload { get; }
	void AddPackageToEligibleDownloads (string packageName);
}

}
