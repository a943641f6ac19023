namespace Belsavel.Core
{
	/// <summary>
	/// Knows the game's content packages through the registered reporter and tells whether a
	/// package's bundles are on the device. A package the reporter does not know has no bundles to
	/// fetch and counts as downloaded. The assistant that orders downloads is kept for the
	/// download flow, which this build does not have.
	/// </summary>
	public class PackageManager
	{
		private static readonly PackageManager _instance = new PackageManager();

		private IPackageManagerAssistant _assistant;
		private IPackageReporter _reporter;

		public static PackageManager Instance
		{
			get { return _instance; }
		}

		public void RegisterPackageManagerAssistant(IPackageManagerAssistant assistant)
		{
			_assistant = assistant;
		}

		public void RegisterPackageReporter(IPackageReporter reporter)
		{
			_reporter = reporter;
		}

		public bool IsDownloaded(string packageName)
		{
			IPackage package;
			if (_reporter == null || !_reporter.Packages.TryGetValue(packageName, out package))
			{
				return true;
			}
			AssetManager assets = AssetManager.Instance;
			for (int i = 0; i < package.Bundles.Count; i++)
			{
				bool downloaded = _reporter.IncludeDependencies
					? assets.IsLoaderFinishedDownloadingIncludingDependencies(package.Bundles[i])
					: assets.IsLoaderFinishedDownloading(package.Bundles[i]);
				if (!downloaded)
				{
					return false;
				}
			}
			return true;
		}
	}
}
