namespace Belsavel.Ads.UI
{
	public interface IPromotionAdDialogViewDelegate
	{
		/// <summary>
		/// The dialog's picture finished loading (or failed to).
		/// </summary>
		void OnImageLoaded(bool success);

		void OnInstallPressed();

		void OnClosePressed();
	}
}
