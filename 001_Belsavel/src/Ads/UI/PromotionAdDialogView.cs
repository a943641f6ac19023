using Belsavel.Core;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Ads.UI
{
	public class PromotionAdDialogViewConfig
	{
		public string imageUrl;
		public IPromotionAdDialogViewDelegate viewDelegate;
	}

	/// <summary>
	/// The promotion dialog: its picture comes from a URL; the install and close buttons go to the
	/// delegate.
	/// </summary>
	public class PromotionAdDialogView : MonoBehaviour, IConfigurable<PromotionAdDialogViewConfig>
	{
		[SerializeField] private Image _image = null;

		private IPromotionAdDialogViewDelegate _delegate;

		public void Configure(PromotionAdDialogViewConfig config)
		{
			_delegate = config.viewDelegate;
			_image.AsyncLoadSpriteFromURL(config.imageUrl, _delegate.OnImageLoaded);
		}

		public void OnInstallButtonPressed()
		{
			_delegate.OnInstallPressed();
		}

		public void OnCloseButtonPressed()
		{
			_delegate.OnClosePressed();
		}
	}
}
