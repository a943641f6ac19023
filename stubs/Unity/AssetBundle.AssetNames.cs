// Stand-in for UnityEngine.AssetBundle (the Unity engine): the names of the bundle's assets, their
// paths in the bundle in lower case, as the engine gives them.
using System.Linq;

namespace UnityEngine
{
	public partial class AssetBundle
	{
		public string[] GetAllAssetNames()
		{
			return _folder.Files().Select(file => file.ToLowerInvariant()).ToArray();
		}
	}
}
