using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Packages;

namespace Belsavel.Game.Packages.Criteria
{
	/// <summary>
	/// Reports the provider's packages by name; a package becomes eligible for download once it is
	/// added by name. Dependencies of the bundles are always included.
	/// </summary>
	public class AppCriteriaFilteredPackageReporter : IPackageReporter, IDisposable
	{
		private IPackageProvider _provider;
		private readonly Dictionary<string, IPackage> _eligible = new Dictionary<string, IPackage>();

		public AppCriteriaFilteredPackageReporter(IPackageProvider provider)
		{
			_provider = provider;
		}

		public bool IncludeDependencies
		{
			get { return true; }
		}

		/// <summary>
		/// Read from the provider each time, so it follows the provider's latest data.
		/// </summary>
		public IDictionary<string, IPackage> Packages
		{
			get
			{
				var packages = new Dictionary<string, IPackage>();
				if (_provider != null)
				{
					foreach (IPackage package in _provider.PackageList)
					{
						packages[package.Name] = package;
					}
				}
				return packages;
			}
		}

		public IDictionary<string, IPackage> PackagesEligibleForDownload
		{
			get { return _eligible; }
		}

		/// <summary>
		/// A name the provider does not know is ignored.
		/// </summary>
		public void AddPackageToEligibleDownloads(string packageName)
		{
			IPackage package;
			if (Packages.TryGetValue(packageName, out package))
			{
				_eligible[packageName] = package;
			}
		}

		public void Dispose()
		{
			_provider = null;
			_eligible.Clear();
		}
	}
}
