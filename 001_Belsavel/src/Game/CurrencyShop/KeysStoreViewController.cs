/*
 * Runs the keys store dialog and the social request flow for keys. Present queues ShowView.
 * ShowView builds the "KeysStoreDialog" and wires its KeysStoreView and
 * CurrencyPackageCollectionView to this controller, using the keys currency id. When the package
 * view hands over its item views, PresentPackageList wraps them in a
 * CurrencyPackageCollectionViewController and keeps it, so OnViewDismiss can dismiss it along with
 * taking ShowView off the presentation queue. The same controller also supplies the keys item for
 * friend requests and decides which dialog a request tap opens.
 */
namespace Belsavel.Game.CurrencyShop
{
    using System.Collections.Generic;
    using UnityEngine;
    using Belsavel.Core;
	using Belsavel.UI;
	using Belsavel.Game.Social;
	using Belsavel.Social;
    
    public class KeysStoreViewController : ICurrencyPackageCollectionViewControllerDelegate, ICurrencyPackageCollectionViewDelegate, IKeysStoreViewDelegate, ISocialRequestItemProvider, IViewEventSubscriber, IViewDismissSubscriber
    {
        private CurrencyPackageCollectionViewController _currencyPackageCollectionViewController;
        private KeysStoreView _keysStoreView;
        private Dialog _dialog;
        
        /// <summary>
        /// The dialog is not built here: ShowView is handed to the presentation manager with the
        /// given presentation type, and the dialog is created when that callback runs.
        /// </summary>
        public static void Present(KeysStoreViewController controller, ViewPresentation type)
        {
            ViewPresentationManager.Instance.Push(controller.ShowView, type);
        }
        
        private void ShowView()
        {
			// _keysStoreView and _dialog are assigned only inside this creation callback, which is
			// why OnViewDismiss has to null-check _dialog.
			ViewManagerRegistry.MainViewManager.Create<Dialog>("KeysStoreDialog", delegate(Dialog dialog) {
				_keysStoreView = dialog.GetComponent<KeysStoreView>();
                _keysStoreView.Configure(this);
				
				var packageView = dialog.GetComponent<CurrencyPackageCollectionView>();
				packageView.Configure(new CurrencyPackageCollectionViewConfig() {
					viewDelegate = this,
					currencyId = AppConstants.Instance.KeysCurrencyId
				});

				_dialog = dialog;

				// GetOrAddComponent reuses the behaviour if the prefab already has one, so showing
				// the dialog again does not stack copies.
				_dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                // This subscription is what routes OnViewDismiss back to this controller, and
                // OnViewDismiss undoes it.
                _dialog.SubscribeToViewEvents(this);
                dialog.Show();
            });      
        }
		
		public void OnViewDismiss(GameObject view) {
			// Passing the same ShowView method group works because delegates built from the same
			// method and target instance compare equal, so the entry pushed in Present is the one
			// removed.
			ViewPresentationManager.Instance.Remove(ShowView);

            if (_dialog != null)
            {
                _dialog.UnsubscribeToViewEvents(this);
            }
            
            // The package controller exists only after PresentPackageList has run, so it is
            // dismissed together with the store dialog rather than outliving it.
            if (_currencyPackageCollectionViewController != null)
            {
                _currencyPackageCollectionViewController.Dismiss();
            }
		}
        
        /// <summary>
        /// Called back by the package view, for which this controller is the delegate.
        /// KeysCurrencyStoreItemModel supplies the store info. The new controller is kept in a
        /// field so OnViewDismiss can dismiss it.
        /// </summary>
        public void PresentPackageList(int currencyId, List<GameObject> packageItemViews)
        {
            var info = new KeysCurrencyStoreItemModel();
            
            var config = new CurrencyPackageCollectionViewControllerConfig(
                this,
                info,
                packageItemViews);
	        _currencyPackageCollectionViewController = new CurrencyPackageCollectionViewController(config);
	        
	        CurrencyPackageCollectionViewController.Present(_currencyPackageCollectionViewController);
        }
        
        /// <summary>
        /// Running short of keys opens the currency store for the cash currency id from the shared
        /// constants, shown immediately.
        /// </summary>
        public void HandleNotEnoughCurrency(int currencyId)
        {
            var viewController = CurrencyStoreViewController.ReuseOrMakeViewController(Belsavel.Core.AppConstants.SharedConstants.Instance.CashCurrencyId);
            CurrencyStoreViewController.Present(viewController, ViewPresentation.Immediate);
        }
        
        public void OpenKeysInfoDialog()
        {
            var controller = new KeysStoreInfoViewController();
            KeysStoreInfoViewController.Present(controller, ViewPresentation.Immediate);
        }

        #region ISocialRequestItemProvider

        /// <summary>
        /// These three properties describe the keys item that friends are asked to send: the gift
        /// keys item id, the localized store header as its name, and a fixed icon file.
        /// </summary>
        public int SocialRequestItemId
        {
            get
            {
                return AppConstants.Instance.FbGiftKeysItemId;
            }
        }

        public string SocialRequestItemName
        {
            get
            {
                return AppStrings.Instance.StringForKey("KEYS_STORE_DIALOG:HEADER");
            }
        }

        public string SocialRequestItemImage
        {
            get
            {
                return "icon_package_keys_store.png";
            }
        }

        #endregion

        /// <summary>
        /// Checks run in this order, and the first one that fails shows its own dialog and returns.
        /// Only when Facebook is connected, sends remain and some friends play does the request
        /// view open, with this controller as item provider.
        /// </summary>
        public void OpenSocialItemRequestDialog()
        {
            if (!Belsavel.Social.FacebookManager.Instance.IsConnected())
            {
                OpenFbConnectDialog();
                return;
            }

            // A remaining count of zero or below counts as the limit being reached.
            if (AppRequestManagerFactory.GetManager().GetNumAskForHelpSendRequestsAllowed(SocialRequestItemId) <= 0)
            {
                OpenLimitReachedErrorDialog();
                return;
            }

            List<IFBUserProfile> playingUsers = FBGiftingModel.Instance.AvailableFriendsPlayingGame();
            if (playingUsers.IsEmpty())
            {
                OpenYouHaveNoFriendsErrorDialog();
                return;
            }

            var viewController = new SocialRequestViewController(this, playingUsers);
            SocialRequestViewController.Present(viewController, ViewPresentation.Immediate);        
        }

        private void OpenFbConnectDialog()
        {
            // OK only starts a Facebook login; the request dialog is not reopened from here.
            System.Action okAction = () => Belsavel.Social.FacebookManager.Instance.Login();
            var viewConfig = new MessageViewController( 
                AppSharedStrings.GeneralErrorMessageHeader,
                AppSharedStrings.SocialAppRequestFbNotConnectedBody, 
                "FacebookMessageDialog", 
                null, 
                null, 
                okAction, 
                null, 
                true, 
                true, 
                true,
                null);
            MessageViewController.Present(viewConfig);
        }

        private void OpenLimitReachedErrorDialog()
        {
            // The body is formatted with SocialRequestItemName, so the message names the keys
            // store header string.
            var viewConfig = new MessageViewController( 
                AppSharedStrings.GeneralErrorMessageHeader,
                string.Format(AppSharedStrings.SocialAppRequestLimitReachedBody, SocialRequestItemName), 
                "MessageDialog", 
                null, 
                null, 
                null, 
                null, 
                true, 
                true, 
                true,
                null);
            MessageViewController.Present(viewConfig);
        }
        private void OpenYouHaveNoFriendsErrorDialog()
        {
            // Differs from the limit dialog only in its body and in passing GeneralTextContinue as
            // the fourth argument.
            var viewConfig = new MessageViewController(
                AppSharedStrings.GeneralErrorMessageHeader,
                AppSharedStrings.SocialAppRequestNoFriendsBody, 
                "MessageDialog", 
                AppSharedStrings.GeneralTextContinue, 
                null,
                null, 
                null, 
                true, 
                true, 
                true, 
                null);
            MessageViewController.Present(viewConfig);
        }
    }
}
