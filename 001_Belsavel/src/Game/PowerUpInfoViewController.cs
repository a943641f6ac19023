using UnityEngine;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Game.PowerUps;
using System.Collections.Generic;

namespace Belsavel.Game
{
    /// <summary>
    /// View controller implementation of PowerUps Info Dialog.
    /// It handles setting the dialog UI with PowerUp info.
    /// </summary>
    public class PowerUpInfoViewController : IPowerUpInfoViewDelegate, IViewControllerCollectionDelegate<PowerUpInfoItemViewController>, IViewEventSubscriber, IViewDismissSubscriber
    {
        //
        // MARK: Instance Variables
        //

        private PowerUpInfoView _powrUpInfoView;
        /// <summary>
        /// Set only when the dialog view calls PresentPowerUpInfoList; items made before that would
        /// be parented to null.
        /// </summary>
        private GameObject _powerUpInfoContainer;
        /// <summary>
        /// Fetched once in the constructor, so the dialog shows the list as it was when this
        /// controller was created.
        /// </summary>
        private List<IPowerUp> _powerUpInfoList;

        private ViewControllerCollection<PowerUpInfoItemViewController> _infoViewControllerCollection;

        public PowerUpInfoViewController()
        {
            //  Fetch powerUpInfo list
            _powerUpInfoList = PowerUpManager.Instance.GetPowerUpList();
            
            // The collection calls back into MakeViewController, ConfigureViewController and
            // PoolCount on this object.
            _infoViewControllerCollection = new ViewControllerCollection<PowerUpInfoItemViewController>(this);
        }

        //
        // MARK: Static Utility Methods
        //

        public static void Present(PowerUpInfoViewController controller, ViewPresentation type)
        {
            // Only ShowView is queued; OnViewDismiss removes the same delegate so a dismissed
            // dialog is not shown again.
            ViewPresentationManager.Instance.Push(controller.ShowView, type);
        }

        //
        // MARK: View Controller ViewManager Logic
        //
        
        private void ShowView()
        {
            ViewManager.Create<Dialog>(ViewManagerRegistry.MainViewManager, "PowerUpInfoDialog", dialog =>
            {
                _powrUpInfoView = dialog.GetComponent<PowerUpInfoView>();
                _powrUpInfoView.Configure(new PowerUpInfoViewConfig
                {
                    PowerUpInfoViewDelegate = this,
                });

                // Hardware back on Android hides the dialog, which leads to OnViewDismiss and the
                // teardown there.
                dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                // Subscribing is what routes the dismiss event back to OnViewDismiss.
                dialog.SubscribeToViewEvents(this);
                dialog.Show();
            });
        }

        //
        // MARK: Collection Delegate Implementation
        //
        
        /// <summary>
        /// Makes an info item via provided index.
        /// </summary>
        /// <returns>New info item</returns>
        /// <param name="index">The index for which to make the info item</param>
        public PowerUpInfoItemViewController MakeViewController(int index)
        {
            PowerUpInfoItemViewController viewController = new PowerUpInfoItemViewController(_powerUpInfoContainer);
            ConfigureViewController(viewController, index);
            return viewController;
        }

        /// <summary>
        /// Configures the info item for the given view controller and index.
        /// </summary>
        /// <param name="viewController">The view controller to configure, already created via MakeViewController</param>
        /// <param name="index">The index for the given view controller</param>
        public void ConfigureViewController(PowerUpInfoItemViewController viewController, int index)
        {
            // Index comes from the collection and stays below PoolCount, the size of this list.
            IPowerUp powerUp = _powerUpInfoList[index];
            
            viewController.Configure(new PowerUpInfoItemConfig
            {
                powerUpName = powerUp.Name,
                powerUpImage = powerUp.StoreThumbnail,
                powerUpDescription = powerUp.Description
            });
        }

        public int PoolCount
        {
            get
            {
                return _powerUpInfoList.Count;
            }
        }
        
        //
        // MARK: View Events Subscriber Implementation
        //

        /// <summary>
        /// Called when the view has been dismissed, used for teardown
        /// </summary>
        /// <param name="view">The view that was dismissed</param>
        public void OnViewDismiss(GameObject view)
        {
            // Clearing first lets the item controllers drop their views before the dialog goes
            // away.
            _infoViewControllerCollection.Clear();
            ViewPresentationManager.Instance.Remove(ShowView);
            // Unsubscribe last so this controller gets no further events from a dialog that may be
            // reused.
            view.GetComponent<Dialog>().UnsubscribeToViewEvents(this);
        }

        //
        // MARK: Presentation
        //

        public void PresentPowerUpInfoList(GameObject itemViewContainer)
        {
            // The container must be stored before Refresh, since MakeViewController reads it for
            // every item.
            _powerUpInfoContainer = itemViewContainer;
            _infoViewControllerCollection.Refresh();
        }
    }
}
