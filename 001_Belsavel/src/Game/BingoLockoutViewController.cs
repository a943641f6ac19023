/*
 * Owns one card's lockout overlay. Present takes an overlay from a factory shared by all
 * instances, configures it without effects, and subscribes to the card's lock and unlock events.
 * Those events reconfigure the overlay and play effects only on lock. Dismiss unsubscribes and
 * returns the overlay to the pool, and it can be called more than once.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game;
using Belsavel.Game.Bingo;


namespace Belsavel.Game
{
    public class BingoLockoutViewController
    {
        #region Constructors
        public BingoLockoutViewController (GameObject overlayContainer, IBingoCardController cardController)
        {
            _overlayContainer = overlayContainer;
            _cardController = cardController;
        }
        #endregion

        #region View presentation
        static BingoCardOverlayFactory _overlayFactory = new BingoCardOverlayFactory();
        public static void Present(BingoLockoutViewController controller)
        {
            controller.ShowView();
        }

        void ShowView()
        {
            AttachListeners();
            _view = _overlayFactory.MakeLockedOverlay(_overlayContainer);
            _view.Configure(new BingoLockoutViewConfig{data=_cardController,isPlayEffects=false});
        }

        public void Dismiss()
        {
            RemoveListeners();
            if (_view != null)
            {
                // The null check lets Dismiss run on a controller that was never presented or was
                // already dismissed.
                _overlayFactory.RemoveLockedOverlay(_view);
            }
            _view = null;
        }
        #endregion

        #region Event Handlers
        private void HandleCardLocked()
        {
            // Only a new lock plays the particle and animator effects; the first configuration and
            // unlocks do not.
            _view.Configure(new BingoLockoutViewConfig{data=_cardController,isPlayEffects=true});
        }

        private void HandleCardUnlocked()
        {
            _view.Configure(new BingoLockoutViewConfig{data=_cardController,isPlayEffects=false});
        }
        #endregion
        
        void AttachListeners()
        {
            _cardController.CardLocked += HandleCardLocked;
            _cardController.CardUnlocked += HandleCardUnlocked;
        }
        void RemoveListeners()
        {
            _cardController.CardLocked -= HandleCardLocked;
            _cardController.CardUnlocked -= HandleCardUnlocked;
        }

        #region Private members
        GameObject _overlayContainer;
        IBingoCardController _cardController;
        BingoLockoutView _view;
        #endregion
    }
}
