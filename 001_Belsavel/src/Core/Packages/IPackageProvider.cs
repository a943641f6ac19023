/*
 * Supplies the list of packages.
 */
using System.Collections.Generic;

namespace Belsavel.Core.Packages {

public interface IPackageProvider {
	IList<IPackage> PackageList { get; }
}
}
