/*
 * One loaded asset with its load request, access time and cleanup.
 */
using System;

namespace Belsavel.Core {

public interface IAssetLoaderAsset {
	float LastAccessTime { get; set; }
	AssetLoadRequest Request { get; }
	void Load (string assetName, Type type);
	void Cleanup ();
}

}
