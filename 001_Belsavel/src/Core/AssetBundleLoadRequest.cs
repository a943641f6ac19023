using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// An asset loaded synchronously from an asset bundle; a null asset is reported as an error.
	/// </summary>
	public class AssetBundleLoadRequest : AssetLoadRequest
	{
		private readonly Object _asset;

		public AssetBundleLoadRequest(Object asset)
		{
			_asset = asset;
		}

		public override string Error
		{
			get { return _asset == null ? "Asset not found in asset bundle" : null; }
		}

		public override bool IsFinished
		{
			get { return true; }
		}

		public override float Progress
		{
			get { return 1f; }
		}

		public override T Asset<T>()
		{
			return _asset as T;
		}
	}
}
