namespace Belsavel.Ads
{
	/// <summary>
	/// The promoted app: the link that opens it when installed (AppHandler), its store page
	/// (InstallUrl), and the dialog's picture for each screen orientation.
	/// </summary>
	public class PromotionAdDialog
	{
		public PromotionAdDialog(PromotionAdDialogMessage message)
		{
			AppHandler = message.appHandler;
			InstallUrl = message.installUrl;
			PortraitImageUrl = message.portraitImageUrl;
			LandscapeImageUrl = message.landscapeImageUrl;
		}

		public string AppHandler { get; private set; }

		public string InstallUrl { get; private set; }

		public string PortraitImageUrl { get; private set; }

		public string LandscapeImageUrl { get; private set; }
	}
}
