/*
 * Decides when the instant power-up purchase view is on screen and serves as the view's data
 * source and delegate. The constructor subscribes to the delegate's cooldown, inventory, meter and
 * game-state events, and each of these calls RefreshView. RefreshView shows the view while there
 * is no cooldown, the meter is below its top level and the game has started; otherwise it hides
 * the view. The view is loaded lazily through a named view manager, and its dismiss callback
 * clears the cached references. Dispose hides the view and removes the subscriptions.
 */
using System;
using Belsavel.Core;
using Belsavel.Currency;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game.PowerUps
{
    /// <summary>
    /// Controls the Instant Power Up View found in the Bingo Screen.
    /// </summary>
    public class InstantPowerUpPurchaseViewController : IDisposable, IInstantPowerUpViewDelegate, IInstantPowerUpViewDatasource, IViewEventSubscriber, IViewShowBeginSubscriber, IViewDismissSubscriber
    {
        private InstantPowerUpPurchaseView _view;
        private ReusableView _reusableView;

        private IInstantPowerUpViewControllerDelegate _delegate;
        private IInstantPowerUpViewControllerDataSource _dataSource;
        /// <summary>
        /// Set from the start of a load until Dismiss or OnViewDismiss. Together with _view, it
        /// tells ShowView that a view exists or is on its way.
        /// </summary>
        private ViewLoadRequest _loadRequest;

        public InstantPowerUpPurchaseViewController(IInstantPowerUpViewControllerDelegate vcDelegate, IInstantPowerUpViewControllerDataSource vcDataSource)
        {
            _delegate = vcDelegate;
            _dataSource = vcDataSource;

            // Pairs with RemoveListeners in Dispose; until then, the delegate's events keep
            // calling into this controller.
            AddListeners();
        }

        #region IInstantPowerUpViewDatasource Data

        public bool IsInstantPowerUpVisible {
            get {
                // Example: charge level 2 of 3, no cooldown and a started game shows the view;
                // reaching level 3 or starting a cooldown hides it.
                return !_dataSource.IsPowerUpOnCooldown && _dataSource.PowerUpChargeLevel < _dataSource.MaxPowerUpChargeLevel && _dataSource.GameStarted;
            }
        }

        /// <summary>
        /// While IsInstantPowerUpVisible is true, exactly one of the button and the cannot-afford
        /// panel is visible; otherwise neither is.
        /// </summary>
        public bool IsInstantPowerUpButtonVisible {
            get {
                return IsInstantPowerUpVisible && CanPurchaseInstantPowerUp;
            }
        }

        public bool IsInstantPowerUpCannotAffordContainerVisible {
            get {
				return IsInstantPowerUpVisible && !CanPurchaseInstantPowerUp;
            }
        }

		public bool CanPurchaseInstantPowerUp
		{
			get { return _dataSource.CanPurchaseInstantPowerUp(); }
		}

        public bool IsPowerUpButtonEnabled
        {
            // Separate from visibility: a shown button stays unclickable when there is no active
            // power-up or the game is stopped.
            get { return _dataSource.HasActivePowerUp && !_dataSource.GameStopped; }
		}
         
		public string PowerUpCostText
		{
			get
			{
                // While the data source is inactive, the cost text and image name are empty, and
                // the view then skips loading the sprite.
                if (!_dataSource.IsActive)
                {
                    return string.Empty;
                }

                var cost = _dataSource.InstantPowerUpCost;
				// Only the amount from GetSingularCurrencyAmount is shown, as a plain number.
				return cost.GetSingularCurrencyAmount().Amount.ToString();
            }
        }

		public string PowerUpCostImage
        {
            get
            {
                if (!_dataSource.IsActive)
                {
                    return string.Empty;
                }

                var cost = _dataSource.InstantPowerUpCost;
				return cost.GetSingularCurrencyAmount().GetCurrencyThumbnail();
            }
        }

        #endregion

        #region IInstantPowerUpViewControllerDelegate Handlers

        private void AddListeners()
        {
            _delegate.PowerUpOnCooldown +=  HandlePowerUpOnCooldown;
            _delegate.PowerUpCooldownComplete += HandlePowerUpCooldownComplete;
            _delegate.PowerUpInventoryChanged += HandlePowerUpInventoryChanged;
            _delegate.MeterChargeLevelGained += HandleMeterChargeLevelGained;
            _delegate.GameStateChanged += HandleGameStateChanged;
        }

        private void RemoveListeners()
        {
            _delegate.PowerUpOnCooldown -= HandlePowerUpOnCooldown;
            _delegate.PowerUpCooldownComplete -= HandlePowerUpCooldownComplete;
            _delegate.PowerUpInventoryChanged -= HandlePowerUpInventoryChanged;
            _delegate.MeterChargeLevelGained -= HandleMeterChargeLevelGained;
            _delegate.GameStateChanged -= HandleGameStateChanged;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the power up inventory changed.
        /// </summary>
        private void HandlePowerUpInventoryChanged()
        {
            this.RefreshView();
        }

        /// <summary>
        /// Handles the state of the game changed.
        /// </summary>
        private void HandleGameStateChanged()
        {
            this.RefreshView();
        }

        /// <summary>
        /// Handles the meter charge level gained.
        /// </summary>
        private void HandleMeterChargeLevelGained()
        {
            this.RefreshView();
        }

        /// <summary>
        /// Handles the power up cooldown complete.
        /// </summary>
        private void HandlePowerUpCooldownComplete()
        {
            this.RefreshView();
        }

        /// <summary>
        /// Handles the power up on cooldown.
        /// </summary>
        private void HandlePowerUpOnCooldown()
        {
            this.RefreshView();
        }

        private void RefreshView()
        {
            if (this.IsInstantPowerUpVisible)
            {
                this.ShowView();
            }
            else
            {
                this.Dismiss();
            }
        }

        private void RefreshVisibility()
        {
            if (this.IsInstantPowerUpVisible)
            {
                this.ShowView();
            }
            else
            {
                this.Dismiss();
            }
        }

        private bool ShouldRefreshView()
        {
            return _loadRequest != null || _view != null;
        }

        private void ShowView()
        {
            // If a view exists, only its contents are refreshed. If a load is still pending,
            // nothing is done, because the load callback's Configure will read the current data.
            if (this.ShouldRefreshView())
            {
                if (_view != null)
                    _view.Refresh();

                return;
            }

            // The callback configures the view with this controller as both data source and
            // delegate, subscribes to its view events, then shows it.
            _loadRequest = ViewManagerRegistry.NamedViewManager("InstantBoostContainer").FindReuseOrCreate<ReusableView>("InstantBoostCanvas", (reusableView) => {
                _reusableView = reusableView;
                _view = reusableView.GetRequiredComponent<InstantPowerUpPurchaseView>();

                var config = new InstantPowerUpPurchaseConfig(this, this);
                _view.Configure(config);

                _reusableView.SubscribeToViewEvents(this);
                _reusableView.Show();
            });
        }

        private void Dismiss()
        {
            // Hiding needs both a loaded view and an active request; the references themselves are
            // cleared later, in OnViewDismiss.
            if (_reusableView == null)
                return;

            if (_loadRequest == null)
                return;

            _loadRequest = null;
            _reusableView.Hide();
        }

        #endregion

        #region IViewEventSubscriber and Handlers 

        public void OnViewDismiss(GameObject view)
        {
            // Dropping every reference makes the next ShowView load a view again through the view
            // manager.
            _reusableView.UnsubscribeToViewEvents(this);
            _reusableView = null;
            _loadRequest = null;
            _view = null;
        }

        public void OnViewShowBegin (GameObject view) {
            // On each show, the ready animation plays if the button is usable. RefreshView then
            // re-checks visibility in case the state changed during loading, which may hide the
            // view again.
            TriggerInstantPowerUpReadyAnimation ();
            RefreshView();
        }

		private bool ShouldTriggerInstantPowerUpReadyAnimation()
        {
	        // The animation needs a loaded view whose buy button is both visible and enabled.
	        if (_view == null)
				return false;

            if (!this.IsPowerUpButtonEnabled)
				return false;

			if (!this.IsInstantPowerUpVisible)
				return false;

			if (!this.IsInstantPowerUpButtonVisible)
				return false;

			return true;
        }

        private void TriggerInstantPowerUpReadyAnimation()
        {
            if (!this.ShouldTriggerInstantPowerUpReadyAnimation())
				return;

			_view.TriggerReadyAnimation();
        }

        #endregion

        #region View Events

        public void HandleInstantPowerUpButtonPressed()
        {
            // Forwarded unchanged to the controller's delegate.
            _delegate.HandleInstantPowerUpButtonPressed();
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            // Hides any shown view, then unsubscribes so no later event can show it again.
            Dismiss();
			this.RemoveListeners();
        }

        #endregion
    }
}
