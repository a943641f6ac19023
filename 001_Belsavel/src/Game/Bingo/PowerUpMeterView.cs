/*
 * Unity view that draws the power-up charge meter: one bar and one button per charge level, a
 * freeze bar for cooldown, a buy button or an insufficient-funds panel when the player has no
 * power-ups, and a highlight arrow. Configure must run first, because every refresh reads the data
 * source it stores. Charge gains only set a flag, and LateUpdate acts on it by animating the bar
 * for _cachedChargeLevel. When the data source's level has moved past that cached level, the bar
 * fills to 1, and after the same delay the cached level catches up and the meter redraws. Button
 * presses are passed to the delegate.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Actions;
using Belsavel.Audio;

namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// Awake and OnDestroy fetch this helper to subscribe to and unsubscribe from show and dismiss
	/// callbacks.
	/// </summary>
	[RequireComponent(typeof(ViewShowHideHelper))]
    public class PowerUpMeterView : MonoBehaviour, IConfigurable<PowerUpMeterViewConfig>, IViewEventSubscriber, IViewShowBeginSubscriber, IViewDismissSubscriber
	{
        /// <summary>
        /// Animator trigger fired once a level-up has finished filling its bar.
        /// </summary>
        const string kLeveledUpState = "LeveledUp";

        /// <summary>
        /// Used both as the tween duration and as the delay before a level-up is handled, so the
        /// level-up fires as the fill ends.
        /// </summary>
        [SerializeField] private float _sliderChargeAnimateTime = .3f;
        /// <summary>
        /// Target slider value used instead of 0 when the current level has no charge, so an empty
        /// bar still shows a sliver.
        /// </summary>
        [SerializeField] private float _teaserCharge = .1f;
        /// <summary>
        /// Indexed by charge level. A level beyond the last entry counts as max level, and the last
        /// bar is shown for it.
        /// </summary>
        [SerializeField] private PowerUpMeterBarOutlets[] _meterBarOutletsPerLevel;
        [SerializeField] private PowerUpMeterButtonOutlets[] _meterButtonOutletsPerLevel;
        [SerializeField] private PowerUpMeterBarOutlets _freezeMeterBar;
        [SerializeField] private PowerUpMeterButtonOutlets _freezeMeterButton;
        [SerializeField] private GameObject _freePowerUpAmount;
        [SerializeField] private FontController _availablePowerUpAmountNumber;
        [SerializeField] private Image _activePowerUpIcon;
        [SerializeField] private GameObject _buyButtonContainer;
        [SerializeField] private Button _buyButton;
        [SerializeField] private FontController _buyPowerUpAmount;
        [SerializeField] private FontController _buyPowerUpCost;
        [SerializeField] private Image _buyPowerUpCostIcon;
        [SerializeField] private GameObject _insufficientFundContainer;
        [SerializeField] private Transform _arrowTransform;
        [SerializeField] private Animator _animator;
        [SerializeField] private TweenController _powerUpIconTween;
        [SerializeField] private GameObject _maxLevelBarFillGradientOverlayImage;
        [SerializeField] private TweenController _tweenController;
        [SerializeField] private TweenSliderValue _tweenSliderValue;

        /// <summary>
        /// Level of the bar currently on screen. It can trail the data source's level while a fill
        /// animation runs, and it catches up when the level-up is handled or on any full refresh.
        /// </summary>
        private int _cachedChargeLevel;
        private IPowerUpMeterViewDataSource _dataSource;
        private IPowerUpMeterViewDelegate _delegate;
        /// <summary>
        /// Delayed level-up callback. It is stopped on dismiss, on cooldown and when a newer level
        /// gain arrives, so only one is pending.
        /// </summary>
        private CoroutineHelper _pendingLevelGainedCoroutine;

        private GameActionHighlightTransform _highlightArrowAction;
        /// <summary>
        /// Hidden during cooldown. Shown when the player has no power-ups but can buy some and the
        /// game is running, or when the meter is at max level.
        /// </summary>
        private bool ShouldShowPowerUpArrow
        {
            get {
                if(_dataSource.IsFrozenChargeMeterActive) return false;
                if(!_dataSource.HasPowerUpInventory && _dataSource.CanUserPurchasePowerUpPackage && !_dataSource.GameStopped) return true;
                if(IsAtMaxPowerLevel) return true;
                return false;
            }
        }
        private bool IsAtMaxPowerLevel
        {
            get {
                int maxChargeLevel = _dataSource.PowerUpChargeLevel;
                // With three bars, levels 0 to 2 have their own bar, and level 3 or higher counts
                // as max.
                return maxChargeLevel >  _meterBarOutletsPerLevel.Length - 1;
            }
        }
        private PowerUpMeterBarOutlets CachedMeterBar
        {
            get {
                // Clamps an out-of-range cached level to the last bar instead of indexing past the
                // array.
                if(_cachedChargeLevel > _meterBarOutletsPerLevel.Length - 1) return _meterBarOutletsPerLevel.GetLast();
                return _meterBarOutletsPerLevel[_cachedChargeLevel];
            }
        }

        private void Awake()
        {
            this.GetRequiredComponent<ViewShowHideHelper>().Subscribe(this);
            _highlightArrowAction = new GameActionHighlightTransform(_arrowTransform);
        }

        private void OnDestroy()
        {
           this.GetRequiredComponent<ViewShowHideHelper>().Unsubscribe(this);

        }

        /// <summary>
        /// Set by the charge handlers and cleared in LateUpdate, so several updates in one frame
        /// lead to only one animation.
        /// </summary>
        private bool _shouldAnimateCachedChargeMeter;
        void LateUpdate()
        {
            // Since we cannot be sure that our slider values are up to date, we defer our slider updates until LateUpdate
            if(_shouldAnimateCachedChargeMeter)
            {
                _shouldAnimateCachedChargeMeter = false;
                AnimateCachedChargeMeter();
            }
        }

        //-------------------------------
		#region IConfigurable
		//-------------------------------
        public void Configure(PowerUpMeterViewConfig config)
        {
            _delegate = config.Delegate;
            _dataSource = config.DataSource;
            // Takes the data source's level as the starting point, so no fill animation is owed at
            // configure time.
            _cachedChargeLevel = _dataSource.PowerUpChargeLevel;
            _shouldAnimateCachedChargeMeter = false;
            Refresh();
        }
		#endregion

        //-------------------------------
        #region Rendering
        //-------------------------------
        private void Refresh()
        {
            // The active power-up is always redrawn. With power-ups the meter is shown; without,
            // either the buy offer or the disabled panel, plus the sliders. The buy button's
            // interactability tracks GameStopped in both cases.
            RefreshActivePowerUp();
            if(_dataSource.HasPowerUpInventory)
            {
                RefreshMeterBar();
            }
            else
            {
                if(_dataSource.CanUserPurchasePowerUpPackage) RefreshBuyButton();
                else RefreshDisabledView();
                RefreshSliders();
            }
            _buyButton.interactable = !_dataSource.GameStopped;
        }

        private void RefreshBuyButton()
        {
            _buyButtonContainer.SetActive(true);
            _insufficientFundContainer.SetActive(false);
            _buyPowerUpAmount.text = _dataSource.InGamePowerUpPackage.RewardAmount.ToString();
            _buyPowerUpCost.text = _dataSource.InGamePowerUpPackage.Price.ToString();
            // The cost icon loads asynchronously, so it can appear after the texts.
            _buyPowerUpCostIcon.AsyncLoadSprite(_dataSource.InGamePowerUpPackage.PriceImage);
        }

        private void RefreshDisabledView()
        {
            _buyButtonContainer.SetActive(false);
            _insufficientFundContainer.SetActive(true);
        }

        private void RefreshMeterBar()
        {
            _buyButtonContainer.SetActive(false);
            _insufficientFundContainer.SetActive(false);
            RefreshInteractableState();
            RefreshSliders();

            for (int i = 0; i < _meterButtonOutletsPerLevel.Length; i++) {
                // The data source decides per level, so the view shows whatever buttons it reports
                // as active.
                bool active = _dataSource.IsButtonActiveAtChargeLevel(i);
                _meterButtonOutletsPerLevel[i].buttonContainer.SetActive(active);
            }

            // The freeze bar and freeze button are toggled together from the same cooldown flag.
            bool freezeActive = _dataSource.IsFrozenChargeMeterActive;
            _freezeMeterBar.barContainer.SetActive(freezeActive);
            _freezeMeterButton.buttonContainer.SetActive(freezeActive);
        }

        private void RefreshSliders()
        {
            for (int i = 0; i < _meterBarOutletsPerLevel.Length; i++) {
                // Only the bar matching CachedMeterBar stays visible, so past max level the last
                // bar remains shown.
                var isActive = _meterBarOutletsPerLevel[i] == CachedMeterBar;
                _meterBarOutletsPerLevel[i].barContainer.SetActive(isActive);
                if(isActive)
                {
                    var chargeRatio = _dataSource.GetMeterChargeRatioAtLevel(i);
                    // Set directly with no animation, unlike the charge path through
                    // AnimateSlider.
                    _meterBarOutletsPerLevel[i].barSlider.value = chargeRatio;
                }
            }
        }

        /// <summary>
        /// Public so a game state change can re-enable or disable every level button and the freeze
        /// button without a full refresh.
        /// </summary>
        public void RefreshInteractableState()
        {
            var enabled = _dataSource.IsInteractionEnabled;
            for (int i = 0; i < _meterButtonOutletsPerLevel.Length; i++) {
                _meterButtonOutletsPerLevel[i].button.interactable = enabled;
            }
            _freezeMeterButton.button.interactable = enabled;
        }

        private void RefreshActivePowerUp()
        {
            // The free power-up marker and the power-up count are shown one at a time, never both.
            _freePowerUpAmount.SetActive(FreePowerUpManagerFactory.GetManager().IsInFreePowerUpActive);
            _availablePowerUpAmountNumber.gameObject.SetActive (!FreePowerUpManagerFactory.GetManager ().IsInFreePowerUpActive);
            _availablePowerUpAmountNumber.text = _dataSource.AvailablePowerUpAmountString;

            // A null or empty thumbnail hides the icon instead of trying to load a sprite.
            if(string.IsNullOrEmpty(_dataSource.ActivePowerUpThumbnail))
            {
                _activePowerUpIcon.enabled = false;
            }
            else
            {
                _activePowerUpIcon.enabled = true;
                _activePowerUpIcon.AsyncLoadSprite(_dataSource.ActivePowerUpThumbnail);
            }
        }

        /// <summary>
        /// Touches only the buy button and the arrow, leaving the bars as they are.
        /// </summary>
        public void RefreshBuyPowerUpState()
        {
            _buyButton.interactable = !_dataSource.GameStopped;
            UpdatePowerUpArrow();
        }

        private void UpdatePowerUpArrow()
        {
            if (ShouldShowPowerUpArrow) {
                // Execute highlights the arrow and Undo removes the highlight; both are reached
                // through this method or on dismiss.
                _highlightArrowAction.Execute();
            } else {
                _highlightArrowAction.Undo();
            }
        }
		#endregion

        //-------------------------------
		#region IViewEventSubscriber
		//-------------------------------
		public void OnViewShowBegin(GameObject view)
		{
			// The arrow state depends on data that may have changed while the view was hidden, so
			// it is re-checked on each show.
			UpdatePowerUpArrow();
		}

		public void OnViewDismiss(GameObject view)
		{
            // A pending level-up is stopped and forgotten so it does not act on a dismissed view.
            if(_pendingLevelGainedCoroutine != null)
            {
                _pendingLevelGainedCoroutine.Stop();
                _pendingLevelGainedCoroutine = null;
            }
            
            _highlightArrowAction.Undo();
		}
        #endregion

        //-------------------------------
        #region PowerUpMeter UI Update Methods
        //-------------------------------
        public void HandleMeterChargeGained()
        {
            // Charge gains are ignored during cooldown, because the cooldown path owns the meter
            // then.
            if(_dataSource.IsFrozenChargeMeterActive) return;
            // Deferred to LateUpdate, where the slider values are known to be current.
            _shouldAnimateCachedChargeMeter = true;
        }

        private void AnimateCachedChargeMeter()
        {
            var slider = CachedMeterBar.barSlider;
            // Example: cached level 0 and data source level 1. Bar 0 fills from its current value
            // to 1, and 0.3 s later the level-up handler moves the cached level to 1.
            if(_cachedChargeLevel != _dataSource.PowerUpChargeLevel)
            {
                // Animate the meter up
                AnimateSlider(slider, slider.value, 1f, _sliderChargeAnimateTime);

                // Wait for slider to fill up before refreshing rest of the meter bar
                if(_pendingLevelGainedCoroutine != null) _pendingLevelGainedCoroutine.Stop();
                // Any earlier pending level-up is stopped first, so the delay restarts from this
                // fill.
                _pendingLevelGainedCoroutine = CoroutineHelper.DoAfterDelay(_sliderChargeAnimateTime, HandleSliderFinishedAnimatingToNewLevel);
            }
            else
            {
                // A ratio of 0.45 animates the bar to 0.45; a ratio of 0 animates it to the teaser
                // value, 0.1 by default.
                var targetValue = _dataSource.PowerUpChargeSliderRatio != 0f ? _dataSource.PowerUpChargeSliderRatio : _teaserCharge;
                AnimateSlider(slider, slider.value, targetValue, _sliderChargeAnimateTime);
            }
        }

        private void HandleSliderFinishedAnimatingToNewLevel(bool manuallyCancelled)
        {
            // Cleared before the cancel check so the field never points at a finished or cancelled
            // callback.
            _pendingLevelGainedCoroutine = null;

            // If the coroutine was cancelled, then do nothing (just abort)
            if(manuallyCancelled) return;

            _animator.SetTrigger(kLeveledUpState);
            // The arrow is re-checked only after the icon tween finishes.
            _powerUpIconTween.PlayOneShot(UpdatePowerUpArrow);

            // Still reads the old cached level here, so the sound belongs to the bar that just
            // filled.
            AudioController.Instance.PlaySFX(CachedMeterBar.barFillSoundFXName);

            // Whenever we gain a level, update our cached level to match the meter's true level
            _cachedChargeLevel = _dataSource.PowerUpChargeLevel;
            RefreshMeterBar();                          // Now that we gained a level, refresh our UI to reflect it

            // At max level the last bar stays full, because resetting it would empty the bar that
            // is still on screen.
            if(IsAtMaxPowerLevel)
            {
                // Do not animate the slider value if we are at max power level
                return;
            }
            // Showing a new meter to charge, so reset the slider value to 0
            CachedMeterBar.barSlider.value = 0;         // Reset our cached bar slider to 0
            // The next LateUpdate animates the new bar from 0. If the level jumped by more than
            // one, that pass fills again and repeats the level-up.
            _shouldAnimateCachedChargeMeter = true;
        }

        public void HandlePowerUpOnCooldown()
        {
            // The arrow is updated after the cooldown animation starts, when the freeze state is
            // already in force.
            StartCooldownAnimation();
            UpdatePowerUpArrow();
        }

        public void RefreshMeterBarChargeDisplay()
        {
            // Used on resume: during cooldown the freeze animation restarts from the data source's
            // current remaining values; otherwise the cache is resynced and everything is redrawn.
            if (_dataSource.IsPowerUpOnCooldown) 
            {
                StartCooldownAnimation ();
                return;
            }

            _cachedChargeLevel = _dataSource.PowerUpChargeLevel;
            Refresh();
        }

        public void HandlePowerUpCooldownComplete()
        {
            // Taking the level before Refresh makes the redraw show the true bar without a fill
            // animation.
            _cachedChargeLevel = _dataSource.PowerUpChargeLevel;
            Refresh();
            UpdatePowerUpArrow();
        }

        public void HandleActivePowerUpUpdated()
        {
            RefreshActivePowerUp();

            // Level 0 with power-ups and no cooldown: the flag makes the empty bar animate to its
            // ratio or to the teaser value.
            if(_dataSource.PowerUpChargeLevel == 0 && !_dataSource.IsPowerUpOnCooldown && _dataSource.HasPowerUpInventory) {
                _shouldAnimateCachedChargeMeter = true;
            }
        }

        public void HandleActiveGamePowerUpInventoryChanged()
        {
            // Same resync and redraw as on cooldown end, plus the level-0 animation kick used for
            // an active game.
            _cachedChargeLevel = _dataSource.PowerUpChargeLevel;
            Refresh();
            UpdatePowerUpArrow();

            if(_dataSource.PowerUpChargeLevel == 0 && !_dataSource.IsPowerUpOnCooldown && _dataSource.HasPowerUpInventory) {
                _shouldAnimateCachedChargeMeter = true;
            }
        }

        public void HandleInactiveGamePowerUpInventoryChanged()
        {
            // Inactive games get the resync and redraw but no level-0 animation.
            _cachedChargeLevel = _dataSource.PowerUpChargeLevel;
            Refresh();
            UpdatePowerUpArrow();
        }
        #endregion

        #region Animation Helper Methods
        /// <summary>
        /// Every slider animation shares one tween, and each call overwrites its source, target and
        /// slider.
        /// </summary>
        private void AnimateSlider(Slider slider, float fromValue, float toValue, float animationTime)
        {
            _tweenSliderValue.Source = fromValue;
            _tweenSliderValue.Target = toValue;
            _tweenSliderValue.TargetSlider = slider;

            _tweenController.DurationInSeconds = animationTime;
            _tweenController.PlayOneShot();
        }
        #endregion
        
        //-------------------------------
        #region User Input Handlers
        //-------------------------------
        public void HandlePowerUpButtonPressed()
        {
            // The view forwards presses only; the delegate decides what a press does.
            _delegate.HandlePowerUpButtonPressed();
        }

        public void HandlePowerUpBuyButtonPressed()
        {
            _delegate.HandlePowerUpBuyButtonPressed();
        }
        #endregion

        #region Cooldown Animation Methods
        private void StartCooldownAnimation()
        {
            // A pending level-up is cancelled so it cannot redraw bars over the cooldown display.
            if(_pendingLevelGainedCoroutine != null)
            {
                _pendingLevelGainedCoroutine.Stop();
                _pendingLevelGainedCoroutine = null;
            }

            // Clears any fill animation that has not played yet for the same reason.
            _shouldAnimateCachedChargeMeter = false;

            // Manually refresh our level and meter bar
            _cachedChargeLevel = _dataSource.PowerUpChargeLevel;
            RefreshMeterBar();

            var slider = _freezeMeterBar.barSlider;
            // Example: 0.5 remaining with 5 s left moves the freeze slider from 0.5 to 0 over 5 s.
            AnimateSlider(slider, _dataSource.CooldownPercentageRemaining, 0, _dataSource.CooldownTimeRemaining);
        }
        #endregion

        #region Max Level Slider Value Changed Handler
        /// <summary>
        /// Public so a slider's value-changed event can call it; a full bar (value 1) hides the
        /// overlay.
        /// </summary>
        public void OnMaxLevelSliderBarValueChanged(float value)
        {
            // Display the gradient overlay only when the value is not 1
            _maxLevelBarFillGradientOverlayImage.SetActive(value < 1);
        }
        #endregion
	}
}
