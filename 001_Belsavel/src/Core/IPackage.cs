/*
 * A package of named bundles with a priority and a level range.
 */
using System.Collections.Generic;

namespace Belsavel.Core {

public interface IPackage : ILevelRangeInfo {
		IList<string> Bundles {
			get;
		}

		string Name {
			get;
		}

		int Priority {
			get;
		}

		/// <summary>
		/// Flags for forced download and for caching the package in memory.
		/// </summary>
		bool RequiresForceDownload {
			get;
		}

		bool ShouldCachePackageInMemory {
			get;
		}
}
}
