using Belsavel.Core;

namespace Belsavel.Ads
{
	/// <summary>
	/// The cross-promotion the server sets ("PromotionAds"): an icon for the lobby button and the
	/// dialog it opens.
	/// </summary>
	public class PromotionAds : GameContextModel<PromotionAdsMessage, PromotionAds>
	{
		/// <summary>
		/// True when there is an icon with an image to show.
		/// </summary>
		public bool HasIcon
		{
			get { return Data != null && Data.icon != null && !string.IsNullOrEmpty(Data.icon.imageUrl); }
		}

		/// <summary>
		/// Null when there is no icon; a new object for each read, so a holder keeps the version it
		/// was built from.
		/// </summary>
		public PromotionAdIcon Icon
		{
			get { return HasIcon ? new PromotionAdIcon(Data.icon) : null; }
		}
	}
}
