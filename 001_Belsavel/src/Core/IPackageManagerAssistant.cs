/*
 * Orders a collection of packages into a prioritized list.
 */
using System.Collections.Generic;

namespace Belsavel.Core {

public interface IPackageManagerAssistant {
	IList<IPackage> PrioritizePackages (ICollection<IPackage> packages);
}

}
