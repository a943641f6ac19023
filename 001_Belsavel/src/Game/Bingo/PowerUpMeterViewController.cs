/*
 * Sits between the game-side delegate and data source and a PowerUpMeterView, acting as both the
 * view's data source and its delegate. It mostly passes values through, but derives
 * HasPowerUpInventory from the power-up count and IsInteractionEnabled from several flags. Present
 * loads or reuses a named view and configures it. Game event listeners are added when the view
 * begins to show and removed when it is dismissed, and the dismiss also releases the view
 * reference. Each game event is passed to a matching view handler, and a buy press starts a
 * purchase of the in-game package.
 */
using System;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game.PowerUps;

namespace Belsavel.Game.Bingo
{
    public class PowerUpMeterViewController : IPowerUpMeterViewDataSource, IPowerUpMeterViewDelegate, IHUDSubviewPresenter, IViewEventSubscriber, IViewShowBeginSubscriber, IViewDismissSubscriber
    {
        private IPowerUpMeterViewControllerDelegate _delegate;
        private IPowerUpMeterViewControllerDataSource _dataSource;
        /// <summary>
        /// Non-null from the show callback until dismissal; Present and Dismiss use it to tell
        /// whether the meter is on screen.
        /// </summary>
        private ReusableView _reusableView;
        /// <summary>
        /// Assigned in the show callback and not cleared on dismiss. The event handlers reach it
        /// only while the listeners are attached.
        /// </summary>
        private PowerUpMeterView _view;

        public PowerUpMeterViewController(IPowerUpMeterViewControllerDelegate vcDelegate, IPowerUpMeterViewControllerDataSource vcDataSource)
        {
            _delegate = vcDelegate;
            _dataSource = vcDataSource;
        }

        //-------------------------------
        #region IPowerUpMeterViewDataSource
        //-------------------------------
        public int PowerUpChargeLevel
        {
            get { return _dataSource.PowerUpChargeLevel; }
        }

        public float PowerUpChargeSliderRatio
        {
            get { return _dataSource.MeterChargeRatio; }
        }

        public bool IsFrozenChargeMeterActive
        {
            // The freeze meter is shown exactly while a power-up is on cooldown.
            get { return _dataSource.IsPowerUpOnCooldown; }
        }

        public float CooldownTimeRemaining
        {
            get { return _dataSource.PowerUpCooldownTimeRemaining; }
        }

        public float CooldownPercentageRemaining
        {
            get { return _dataSource.PowerUpCooldownPercentageRemaining; }
        }

        public bool IsPowerUpOnCooldown
        {
            get { return _dataSource.IsPowerUpOnCooldown; }
        }

        public string ActivePowerUpThumbnail
        {
            get { return _dataSource.ActivePowerUp.Thumbnail; }
        }

        public string AvailablePowerUpAmountString
        {
            get { return _dataSource.AvailablePowerUpAmount.ToString(); }
        }

        public IPowerUpPackage InGamePowerUpPackage
        {
            get { return _dataSource.InGamePowerUpPackage; }
        }

        public bool HasPowerUpInventory
        {
            // Any count of 0 or below counts as no inventory, which sends the view down the buy or
            // disabled path.
            get { return _dataSource.AvailablePowerUpAmount > 0; }
        }

        public bool CanUserPurchasePowerUpPackage
        {
            get { return _dataSource.CanUserPurchasePowerUpPackage; }
        }

        public bool IsInteractionEnabled
        {
            get {
                // Buttons work only in an active game, outside cooldown and once at least level 1
                // has been reached, so level 0 always disables them.
                if(!_dataSource.IsActive) return false;
                if(_dataSource.IsPowerUpOnCooldown) return false;
                if(_dataSource.PowerUpChargeLevel == 0) return false;
                return true;
            }
        }

        public bool GameStopped
        {
            get { return _dataSource.GameStopped; }
        }

        public void Present()
        {
            // A meter already shown (card selection entered again from the auto-daub picker's
            // Back) stays as it is.
            if (_reusableView != null) { return; }
            ShowView();
        }
        #endregion

        
        //-------------------------------
        #region View Helpers
        //-------------------------------
        private void ShowView()
        {
            // The callback configures the view with this object as both delegate and data source
            // before showing it, so the first Refresh in Configure can already read data.
            ViewManagerRegistry.NamedViewManager("BoostMeterContainer").ReuseOrCreate<ReusableView>("BingoBoostMeterView", reusableView => {
                _view = reusableView.GetComponent<PowerUpMeterView>();
                _view.Configure(new PowerUpMeterViewConfig {
                    Delegate = this,
                    DataSource = this
                });

                _reusableView = reusableView;

                // Subscribing before Show lets this object receive OnViewShowBegin and attach its
                // listeners for that first show.
                _reusableView.SubscribeToViewEvents(this);
                _reusableView.Show();
            });
        }

        public void Dismiss()
        {
            // Does nothing if the view was never shown or has already been dismissed.
            if (_reusableView == null) { return; }

            _reusableView.Hide();
        }
        #endregion
        
        //-------------------------------
        #region IViewEventSubscriber
        //-------------------------------
        public void OnViewShowBegin(UnityEngine.GameObject view)
        {
            // Listeners exist only while the view is visible, so the handlers below always have a
            // configured view.
            AddEventListeners();
        }

        public void OnViewDismiss(UnityEngine.GameObject view)
        {
            RemoveEventListeners();

            if(_reusableView != null)
            {
                _reusableView.UnsubscribeToViewEvents(this);
                // Clearing the reference lets a later Present create or reuse the view again.
                _reusableView = null;
            }
        }

        private void AddEventListeners()
        {
            _delegate.ActivePowerUpUpdated += HandleActivePowerUpUpdated;
            _delegate.MeterChargeUpdated += HandleMeterChargeUpdated;
            _delegate.PowerUpOnCooldown += HandlePowerUpOnCooldown;
            _delegate.PowerUpCooldownComplete += HandlePowerUpCooldownComplete;
            _delegate.PowerUpInventoryChanged += HandlePowerUpInventoryChanged;
            _delegate.GameStateChanged += HandleGameStateChanged;
            // Registered with the other listeners so that resume handling is also limited to the
            // visible period.
            ApplicationLifecycleUtils.RegisterForApplicationPause(OnApplicationPause);
        }

        private void RemoveEventListeners()
        {
            _delegate.ActivePowerUpUpdated -= HandleActivePowerUpUpdated;
            _delegate.MeterChargeUpdated -= HandleMeterChargeUpdated;
            _delegate.PowerUpOnCooldown -= HandlePowerUpOnCooldown;
            _delegate.PowerUpCooldownComplete -= HandlePowerUpCooldownComplete;
            _delegate.PowerUpInventoryChanged -= HandlePowerUpInventoryChanged;
            _delegate.GameStateChanged -= HandleGameStateChanged;
            ApplicationLifecycleUtils.UnregisterForApplicationPause(OnApplicationPause);
        }

        private void HandleActivePowerUpUpdated()
        {
            _view.HandleActivePowerUpUpdated();
        }

        private void HandleMeterChargeUpdated()
        {
            _view.HandleMeterChargeGained();
        }

        private void HandlePowerUpOnCooldown()
        {
            _view.HandlePowerUpOnCooldown();
        }

        private void HandlePowerUpCooldownComplete()
        {
            _view.HandlePowerUpCooldownComplete();
        }

        private void HandlePowerUpInventoryChanged()
        {
            // Whether the game is active decides if the view may start the level-0 fill animation
            // after the redraw.
            if (_dataSource.IsActive) _view.HandleActiveGamePowerUpInventoryChanged();
            else _view.HandleInactiveGamePowerUpInventoryChanged();
        }

        private void HandleGameStateChanged()
        {
            // A game state change can alter both IsInteractionEnabled and GameStopped, so both
            // parts are refreshed.
            _view.RefreshInteractableState();
            _view.RefreshBuyPowerUpState();
        }
        #endregion

        //-------------------------------
        #region User input handlers
        //-------------------------------
        public void HandlePowerUpButtonPressed()
        {
            _delegate.HandlePowerUpButtonPressed();
        }

        public void HandlePowerUpBuyButtonPressed()
        {
            // All three result callbacks do nothing, so nothing here changes the meter after a
            // purchase.
            InGamePowerUpPackage.Purchase(PurchaseSuccess, PurchaseError, PurchaseCancel);
        }

        private void PurchaseSuccess(string success)
        {
            // Do nothing
        }

        private void PurchaseError(string error)
        {
            // Do nothing
        }

        private void PurchaseCancel()
        {
            // Do nothing
        }
        #endregion

        //-------------------------------
        #region Helper Methods
        //-------------------------------
        public bool IsButtonActiveAtChargeLevel(int chargeLevel)
        {
            if(_dataSource.IsPowerUpOnCooldown) return false;
            // Only the button for exactly the current level is active; level 2 shows button 2
            // alone, and none are shown during cooldown.
            return _dataSource.PowerUpChargeLevel == chargeLevel;
        }

        public bool IsMeterActiveAtLevel(int chargeLevel)
        {
            if(_dataSource.IsPowerUpOnCooldown) return false;
            // Unlike the button check, every level up to and including the current one counts.
            return _dataSource.PowerUpChargeLevel >= chargeLevel;
        }

        public float GetMeterChargeRatioAtLevel(int chargeLevel)
        {
            return _dataSource.GetMeterChargeRatioAtLevel(chargeLevel);
        }
        #endregion

        #region Application Pause/Resume Handler
        /// <summary>
        /// Only a resume triggers work; a pause is ignored.
        /// </summary>
        private void OnApplicationPause(bool paused)
        {
            // Update UI based on local time delta to sync back to actual state
            if(!paused) _view.RefreshMeterBarChargeDisplay();
        }
        #endregion
    }
}
