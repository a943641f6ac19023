using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Packages;

namespace Belsavel.Game.Packages
{
	/// <summary>
	/// The game's content packages from the "ContentPackages" game-context data. The message
	/// carries no package entries in this build, so the list stays empty.
	/// </summary>
	public class AppContentPackages : GameContextModel<ContentPackagesMessage>, IPackageProvider
	{
		private readonly List<IPackage> _packages = new List<IPackage>();

		public IList<IPackage> PackageList
		{
			get { return _packages; }
		}
	}
}
