using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Ads.UI
{
	/// <summary>
	/// Loads the promotion dialog ahead of time (hidden, with the picture for its orientation) so
	/// the lobby button can show it at once; until the picture is in, HasFinishedLoading is false.
	/// The dialog's install button launches or installs the promoted app, then the dialog hides; its
	/// close button and the Android back button hide it.
	/// </summary>
	public class PromotionAdDialogPresenter : IPromotionAdDialogViewDelegate
	{
		public enum DialogOrientation
		{
			Portrait,
			Landscape
		}

		private const string kDialogPrefabName = "PromotionAdDialog";

		private readonly PromotionAdDialog _dialog;
		private ViewLoadRequest _loadRequest;
		private Dialog _view;
		private bool _hasFinishedLoading;

		public PromotionAdDialogPresenter(PromotionAdDialog dialog)
		{
			_dialog = dialog;
		}

		public DialogOrientation Orientation { get; set; }

		public void LoadAdDialog()
		{
			Reset();
			_loadRequest = ViewManagerRegistry.MainViewManager.Create<Dialog>(kDialogPrefabName, dialog =>
			{
				_loadRequest = null;
				_view = dialog;
				dialog.gameObject.SetActive(false);
				dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
				dialog.GetComponent<PromotionAdDialogView>().Configure(new PromotionAdDialogViewConfig
				{
					imageUrl = Orientation == DialogOrientation.Landscape ? _dialog.LandscapeImageUrl : _dialog.PortraitImageUrl,
					viewDelegate = this
				});
			});
		}

		public bool HasFinishedLoading()
		{
			return _hasFinishedLoading && _view != null;
		}

		public void ShowAdDialog()
		{
			if (!HasFinishedLoading())
			{
				return;
			}
			_view.gameObject.SetActive(true);
			_view.Show();
		}

		/// <summary>
		/// Stops a load still running and removes the loaded dialog.
		/// </summary>
		public void Reset()
		{
			if (_loadRequest != null)
			{
				_loadRequest.Cancel();
				_loadRequest = null;
			}
			if (_view != null)
			{
				UnityEngine.Object.Destroy(_view.gameObject);
				_view = null;
			}
			_hasFinishedLoading = false;
		}

		public void OnImageLoaded(bool success)
		{
			_hasFinishedLoading = success;
		}

		public void OnInstallPressed()
		{
			_view.GetOrAddComponent<PromotionAdsLauncher>().LaunchOrInstall(_dialog.AppHandler, _dialog.InstallUrl);
			_view.Hide();
		}

		public void OnClosePressed()
		{
			_view.Hide();
		}
	}
}
