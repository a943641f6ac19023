using Belsavel.Ads.UI;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.GameContext;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Ads
{
	/// <summary>
	/// Hidden until the promo icon sprite has loaded; the object destroys itself if there is no
	/// icon or the load fails.
	/// </summary>
	[RequireComponent(typeof(UnityEngine.UI.Image))]
	public class XPromoButton : MonoBehaviour, IVisibilityNotifier
    {
        // Public Events
        private event VisibilityEvent onVisibilityUpdated = delegate { };
        public event Belsavel.UI.VisibilityEvent VisibilityUpdated
        {
            add { onVisibilityUpdated += value; }
            remove { onVisibilityUpdated -= value; }
        }
        public bool IsVisible { get; private set; }

        public PromotionAdDialogPresenter.DialogOrientation orientation;

		[SerializeField]
		private bool _shouldPersist = false;

        [SerializeField]
        private Image _image;

        [SerializeField]
        private Button _button;

        private PromotionAdIcon _iconData;
        private PromotionAdDialogPresenter _dialogPresenter;

        /// <summary>
        /// The login handler is always subscribed, so assets are reloaded on each later login even
        /// if already loaded here.
        /// </summary>
        protected void Start()
        {
            // Connect ourselves with key events.
            LoginController.OnLoginSuccess += HandleOnLoginSuccess;

            // Intially disable the image and the button since they are the same for all promo ads.
            if (_image)
            {
                _image.enabled = false;
            }
            if (_button)
            {
                _button.enabled = false;
            }

            // Kick off the loading if we are already logged in.
            if (LoginController.Instance.isLoggedIn)
            {
                LoadImages();
            }
        }

        protected void OnDestroy()
        {
            LoginController.OnLoginSuccess -= HandleOnLoginSuccess;
        }

        void HandleOnLoginSuccess(IAPIRequest request, ResponseMessage response)
		{
			LoadImages();
		}

		void LoadImages()
		{
            LoadNewsIcon();
            LoadPromotionDialog();
		}

        #region XPromo Button
        void LoadNewsIcon()
        {
            // With no icon configured the whole button is removed rather than left hidden.
            if (!GameContextModel<PromotionAdsMessage, PromotionAds>.Instance.HasIcon)
            {
                Destroy(gameObject);
                return;
            }

            // Keep track of built version of the assets so we can clean up later if assets update.
            _iconData = GameContextModel<PromotionAdsMessage, PromotionAds>.Instance.Icon;

            if (_image == null)
            {
                Destroy(gameObject);
                return;
            }

            _image.AsyncLoadSpriteFromURL(_iconData.ImageUrl, HandleIconFinishedLoading);
        }

        void HandleIconFinishedLoading(bool success)
		{
			// If the image failed to load even through the retry mechanism then give up on this ad as well.
			if (!success)
			{
				// destory the gameObject so this way it doesn't show the promotion ad later.
				Destroy(gameObject);
			}
			else
			{
				if (_image != null)
				{
					_image.enabled = true;
				}
				if (_button != null)
				{
					_button.enabled = true;
				}
                IsVisible = true;
                onVisibilityUpdated.Invoke(true);
            }
		}
        #endregion

        #region XPromo Dialog

        bool CanLoadPromotionDialog()
        {
            if (this._iconData == null)
            {
                return false;
            }
            
            if (this._iconData.Dialog == null)
            {
                return false;
            }
            
            return true;
        }

        void LoadPromotionDialog()
        {
            if (!CanLoadPromotionDialog())
            {
                return;
            }

            // A previous presenter is reset before being replaced so a re-login does not leave two
            // dialogs loaded.
            if (_dialogPresenter != null)
            {
                _dialogPresenter.Reset ();
            }
            
            _dialogPresenter = new PromotionAdDialogPresenter(_iconData.Dialog);
            _dialogPresenter.Orientation = orientation;
            _dialogPresenter.LoadAdDialog();
        }

        #endregion
        
        public void OnButtonPressed()
        {
            // determine if we should launch the app store or show the full screen crossbar ad.
            if (_dialogPresenter != null && _dialogPresenter.HasFinishedLoading())
            {
                _dialogPresenter.ShowAdDialog();
            }
            else
            {
                if (CanLoadPromotionDialog())
                {
                    PromotionAdsLauncher launcher = this.GetOrAddComponent<PromotionAdsLauncher>();
                    launcher.LaunchOrInstall(_iconData.Dialog.AppHandler, _iconData.Dialog.InstallUrl);
                }
            }

			// Listeners are told the button is hidden before the object is destroyed, so they can
			// update layout.
			if (!_shouldPersist)
			{
                IsVisible = false;
                onVisibilityUpdated.Invoke(false);
                // If this is not meant to persist, destroy immediately after the button is pressed.
                Destroy (this.gameObject);
			}
        }
    }
}
