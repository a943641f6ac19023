namespace Belsavel.Ads
{
	/// <summary>
	/// The promotion's lobby icon and the dialog it leads to (null when there is none).
	/// </summary>
	public class PromotionAdIcon
	{
		public PromotionAdIcon(PromotionAdIconMessage message)
		{
			ImageUrl = message.imageUrl;
			Dialog = message.dialog != null ? new PromotionAdDialog(message.dialog) : null;
		}

		public string ImageUrl { get; private set; }

		public PromotionAdDialog Dialog { get; private set; }
	}
}
