/*
 * Unity component that shows the instant power-up buy button, its cost, and a cannot-afford panel.
 * Configure stores the delegate and data source from the config, then calls Refresh, which reads
 * every displayed state from the data source. Button presses go to the delegate. Refresh reads the
 * data source unconditionally, so it must not run before Configure.
 */
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.PowerUps
{
    public class InstantPowerUpPurchaseView : MonoBehaviour, IConfigurable<InstantPowerUpPurchaseConfig>
    {
        const string kInstantPowerUpReadyAnimationParameter = "InstantBoostReady";

        private IInstantPowerUpViewDelegate _instantDelegate;
        private IInstantPowerUpViewDatasource _dataSource;

        [SerializeField]
		private FontController _instantBuyCostButtonText;

		[SerializeField]
		private Image _costImage;

		[SerializeField]
		private Button _instantPowerUpButton;

		[SerializeField]
		private GameObject _instantPowerUpCannotAffordContainer;

		[SerializeField]
        private Animator _instantPowerUpAnimator;

        public void Configure(InstantPowerUpPurchaseConfig data)
        {
            _instantDelegate = data.instantDelegate;
            _dataSource = data.dataSource;

            Refresh();
        }

		public void Refresh()
        {
			bool showButton = _dataSource.IsInstantPowerUpButtonVisible;
			bool showCannotAffordContainer = _dataSource.IsInstantPowerUpCannotAffordContainerVisible;

			_instantPowerUpButton.gameObject.SetActive(showButton);
			_instantPowerUpCannotAffordContainer.SetActive(showCannotAffordContainer);

            _instantPowerUpButton.interactable = _dataSource.IsPowerUpButtonEnabled;

			_instantBuyCostButtonText.text = _dataSource.PowerUpCostText;
			// The sprite is loaded only when a name is given; an empty name leaves the current
			// sprite in place.
			if (!string.IsNullOrEmpty(_dataSource.PowerUpCostImage))
			{
				_costImage.AsyncLoadSprite(_dataSource.PowerUpCostImage);
			}
        }

        public void TriggerReadyAnimation()
        {
            // With no animator assigned, the ready trigger is skipped.
            if (_instantPowerUpAnimator != null)
                _instantPowerUpAnimator.SetTrigger(kInstantPowerUpReadyAnimationParameter);
        }

        #region Events

        public void OnPurchaseInstantPowerUpPressed()
        {
            _instantDelegate.HandleInstantPowerUpButtonPressed();
        }

        #endregion
    }
}
