/*
 * Adapts a Unity AssetBundleRequest to AssetLoadRequest by forwarding isDone and progress directly
 * from the wrapped request.
 */
using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// An asset loading from an asset bundle in the background.
	/// </summary>
	public class AssetBundleAsyncLoadRequest : AssetLoadRequest
	{
		private readonly AssetBundleRequest _request;

		public AssetBundleAsyncLoadRequest(AssetBundleRequest request)
		{
			_request = request;
		}

		public override string Error
		{
			// Stays null while loading. Only a finished request that produced no asset reports the
			// not-found message.
			get { return _request.isDone && _request.asset == null ? "Asset not found in asset bundle" : null; }
		}

		public override bool IsFinished
		{
			get { return _request.isDone; }
		}

		public override float Progress
		{
			get { return _request.progress; }
		}

		public override T Asset<T>()
		{
			// The as cast gives null, not an exception, when the asset has another type or has not
			// loaded yet.
			return _request.asset as T;
		}
	}
}
