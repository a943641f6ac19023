/*
 * Component for the card picker dialog. Configure reads its settings once from the data source:
 * the unlock-more hint, the energy-bet stepper range, the win-pattern flag, the back button and
 * the currency display. When the view begins showing, it asks the delegate to fill the card
 * collection container, and it may show a tournament win-pattern message that a delayed coroutine
 * hides again. Dismissal stops that coroutine, and button and stepper events are forwarded to the
 * delegate.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game
{
    public class CardSelectConfig
    {
        public ICardSelectViewDataSource cardSelectDataSource;
        public ICardSelectViewDelegate cardSelectDelegate;
    }

    public class CardSelectView : MonoBehaviour, IConfigurable<CardSelectConfig>, 
                                                 IViewEventSubscriber,
                                                 IViewShowBeginSubscriber,
                                                 IViewDismissSubscriber
    {
        //Menu related
        [SerializeField] GameObject _cardCollectionContainer;
        [SerializeField] GameObject _unlockMoreContainer;
        [SerializeField] GameObject _tournamentWinPatternMessageContainer;
        [SerializeField] GameObject _backButton;

        [SerializeField] GameObject _buyCurrencyContainer;
        [SerializeField] Animator _animator;
        [SerializeField] ViewShowHideHelper _viewShowHideHelper;
        [SerializeField] float _secondsToShowWinPatternMessage = 5;
        [SerializeField] ValueStepper _highStakesStepper = null;
        [SerializeField] Belsavel.UI.CurrencyInventoryLabel _currencyLabel = null;
        [SerializeField] Image _currencyImage = null;

        private ICardSelectViewDelegate _delegate;
        private bool _showTournamentWinPatternsMessage;
        CoroutineHelper _winPatternMessageHideCoroutine;

        /// <summary>
        /// Registers with the show/hide helper so that OnViewShowBegin and OnViewDismiss are
        /// called. It is unregistered in OnDestroy.
        /// </summary>
        void Awake()
        {
            _viewShowHideHelper.Subscribe(this);
        }

        void OnDestroy()
        {
            _viewShowHideHelper.Unsubscribe(this);
        }

        public void Configure(CardSelectConfig config)
        {
            var dataSource = config.cardSelectDataSource;
            _delegate = config.cardSelectDelegate;

            if (_unlockMoreContainer != null)
            {
                _unlockMoreContainer.SetActive(dataSource.CanUnlockMoreCards);
            }

            // The stepper is set up only when energy betting is enabled. Otherwise it keeps
            // whatever values the prefab has.
            if (dataSource.EnergyBetEnabled)
            {
                _highStakesStepper.Value = dataSource.EnergyBetPerCardStartingValue;
                _highStakesStepper.MinimumValue = dataSource.EnergyBetPerCardMin;
                _highStakesStepper.MaximumValue = dataSource.EnergyBetPerCardMax;
            }

            // Stored here because the message is shown at show-begin time, not when the view is
            // configured.
            _showTournamentWinPatternsMessage = dataSource.ShowTournamentWinPatternMessage;

            if (_backButton != null)
            {
                _backButton.SetActive(dataSource.ShowBackButton);
            }

            // The currency icon is loaded asynchronously. The inventory label follows the currency
            // id of the first card's cost.
            if (dataSource.ShowCurrency)
            {
                _buyCurrencyContainer.SetActive(true);
                _currencyImage.gameObject.SetActive(true);
                _currencyImage.AsyncLoadSprite(dataSource.CurrencyImageName);
                _currencyLabel.CurrencyId = dataSource.CurrencyId;
            }
            else
            {
                _buyCurrencyContainer.SetActive(false);
            }
        }

        #region IViewEventSubscriber

        public void OnViewShowBegin(GameObject view)
        {
            // The delegate builds the item controllers into this container, so the items are
            // created each time showing begins.
            _delegate.PresentCardCollection(_cardCollectionContainer);

            if (_tournamentWinPatternMessageContainer != null)
            {
                if (_showTournamentWinPatternsMessage)
                {
                    _tournamentWinPatternMessageContainer.SetActive(true);

                    // Hides the message after _secondsToShowWinPatternMessage seconds, which is 5
                    // unless set in the Inspector.
                    _winPatternMessageHideCoroutine = CoroutineHelper.DoAfterDelay(_secondsToShowWinPatternMessage, HideWinPatterns);
                }
                else
                {
                    _tournamentWinPatternMessageContainer.SetActive(false);
                }
            }

            _animator.LateInitialize();
        }

        #endregion //IViewEventSubscriber

        #region IViewDismissSubscriber

        public void OnViewDismiss(GameObject view)
        {
            // Stops a pending hide so that it does not fire after the view has been dismissed.
            if (_winPatternMessageHideCoroutine != null)
            { 
                                    _winPatternMessageHideCoroutine.Stop(); 
				                    _winPatternMessageHideCoroutine = null;
            }	
        }

        #endregion //IViewDismissSubscriber

        #region Event Callbacks

        public void OnTapAddCurrency()
        {
            _delegate.OpenCurrencyStoreDialog();
        }

        public void OnHighStakesStepperValueChanged(float value)
        {
            // The stepper reports a float, which is rounded to the nearest integer: 2.6 becomes 3.
            _delegate.SetSelectedEnergyBetPerCard(Mathf.RoundToInt(value));
        }
        #endregion //Event Callbacks

        public void OnBackButtonPressed()
        {
            _delegate.GoBack();
        }

        /// <summary>
        /// The manualStop flag is ignored. The null check is there because the container is
        /// optional in the prefab.
        /// </summary>
        void HideWinPatterns(bool manualStop)
        {
            if (_tournamentWinPatternMessageContainer != null)
            {
                _tournamentWinPatternMessageContainer.SetActive(false);
            }
        }
    }
}
