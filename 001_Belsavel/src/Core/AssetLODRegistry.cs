using System.Collections.Generic;
using System.IO;
using Belsavel.Core.AppConstants;

namespace Belsavel.Core
{
	/// <summary>
	/// Maps an asset key to the variant for the device's quality tier: the shared constants name a
	/// suffix for each tiered asset, and the variant (suffix before the extension) is used when the
	/// manifest holds it. Answers are kept until the next Configure.
	/// </summary>
	public class AssetLODRegistry
	{
		private readonly Dictionary<string, string> _keys = new Dictionary<string, string>();
		private AssetManifest _manifest;

		public void Configure(AssetManifest manifest)
		{
			_manifest = manifest;
			_keys.Clear();
		}

		public string GetAssetKey(string assetKey)
		{
			if (assetKey == null)
			{
				return null;
			}

			string key;
			if (_keys.TryGetValue(assetKey, out key))
			{
				return key;
			}

			key = assetKey;
			string suffix = null;
			if (_manifest != null && SharedConstants.IsAvailable())
			{
				GameContextModel<ISharedConstants, SharedConstants>.Instance.QualityTieredAssets.TryGetValue(assetKey, out suffix);
			}
			if (!string.IsNullOrEmpty(suffix))
			{
				string variant = Path.ChangeExtension(Path.ChangeExtension(assetKey, null) + suffix, Path.GetExtension(assetKey));
				if (_manifest.AssetMetaInfoForAssetKey(variant) != null)
				{
					key = variant;
				}
			}

			_keys[assetKey] = key;
			return key;
		}
	}
}
