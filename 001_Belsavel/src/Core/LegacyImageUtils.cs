namespace Belsavel.Core
{
	/// <summary>
	/// Addresses of images kept on the content server rather than in the app's bundles.
	/// </summary>
	public static class LegacyImageUtils
	{
		/// <summary>
		/// The address of a cross-promo quest's thumbnail, from its file name under the content
		/// address; a name that already is an address is kept.
		/// </summary>
		public static string CrossPromoQuestThumbnailImageUrlWithFileName(string fileName)
		{
			if (string.IsNullOrEmpty(fileName) || fileName.CheckValidURL())
			{
				return fileName;
			}
			return DownloadManager.Instance.BaseUrl + "/" + fileName;
		}
	}
}
