namespace Belsavel.Core
{
	public partial class DownloadManager
	{
		/// <summary>
		/// Told whether the bundle holding an asset was downloaded, with the caller's parameter.
		/// </summary>
		public delegate void DownloadCallback(bool downloaded, object callbackParam);

		/// <summary>
		/// As DownloadCallback, for a download into a named asset bundle.
		/// </summary>
		public delegate void DownloadCallbackMulti(bool downloaded, string assetBundleIndex, object callbackParam);
	}
}
