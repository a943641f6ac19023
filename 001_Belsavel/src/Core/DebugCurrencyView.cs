/*
 * Debug panel for picking a currency from a dropdown and overwriting the user's balance of it, or
 * for setting every available currency to a large amount at once. OnEnable fills the dropdown from
 * the currency manager and caches the same list in _currentCurrencyOptions, so a dropdown index
 * maps straight to an ICurrency. The input field then shows the selected currency's current amount
 * and is resynced whenever the selection changes. Applying turns the requested target amount into
 * a difference from the current balance, spends or gains that difference through the currency
 * manager, and posts a debug change event describing it.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using Belsavel.Currency;
using UnityEngine;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Initialization;
using Belsavel.LorreNo;

namespace Belsavel.Core
{
    public class DebugCurrencyView : MonoBehaviour
    {
        #region Inspector Fields
        [HeaderAttribute("Outlets")]

        [SerializeField]
        private TMP_Dropdown    _currencyDropdown;
        [SerializeField]
        private TMP_InputField  _currencyAmountInput;
        #endregion

        #region Unity Lifecycle
        
        /// <summary>
        /// Cached in the same order as the dropdown options, so the dropdown's value is an index
        /// into this list; null until RefreshCurrencyDropdown runs in OnEnable.
        /// </summary>
        private List<ICurrency> _currentCurrencyOptions;

        private void OnEnable()
        {
            _currencyDropdown.onValueChanged.AddListener(HandleCurrencyDropdownValueChanged);
            // The dropdown must be filled before syncing, because SyncCurrencyAmountInput reads
            // the selection through _currentCurrencyOptions.
            RefreshCurrencyDropdown();

            SyncCurrencyAmountInput();
        }

        private void OnDisable()
        {
            _currencyDropdown.onValueChanged.RemoveListener(HandleCurrencyDropdownValueChanged);
        }
        #endregion

        #region Public
        public void HandleApplyPressed()
        {
            ICurrency selectedCurrency = GetSelectedCurrency();

            if (selectedCurrency == null)
            {
                return;
            }

            int currencyId = selectedCurrency.CurrencyId;

            long inputAmount;
            // Negative input is clamped to zero, so applying -5 sets the balance to 0; text that
            // does not parse as a long leaves the balance untouched and only logs a warning.
            if (long.TryParse(_currencyAmountInput.text, out inputAmount))
            {
                if (inputAmount < 0)
                {
                    inputAmount = 0;
                }

                SetCurrencyAmount(currencyId, inputAmount);
            }
            else
            {
                Debug.LogWarning("Failed to apply currency changes because text was not valid Int64!");
            }
        }

        public void HandleGiveAllTheThingsPressed()
        {
            IEnumerable<ICurrency> availableCurrencies = CurrencyManagerFactory.GetCurrencyManager().GetAvailableCurrencies();

            foreach (var currency in availableCurrencies)
            {
                // int.MaxValue is widened to long here, so each currency is set to 2147483647
                // whatever its current balance.
                SetCurrencyAmount(currency.CurrencyId, int.MaxValue);
            }

            // The input shows only the selected currency, so it is read again after all amounts
            // have changed.
            SyncCurrencyAmountInput();
        }
        #endregion

        #region Private
        /// <summary>
        /// The manager offers spend and gain rather than set, so the target is reached by applying
        /// the difference. Example: with a balance of 300, a target of 120 gives -180, so 180 is
        /// spent and the event is marked as a cost; a target of 500 gives +200, which is gained. A
        /// zero difference takes the gain branch with an amount of 0.
        /// </summary>
        private void SetCurrencyAmount(int currencyId, long inputAmount)
        {
            GameCurrencyAmountGroupMessage currencyAmount = null;

            ICurrencyAmount userCurrency = CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(currencyId);
            long amountDifference = inputAmount - userCurrency.Amount;

            if (amountDifference < 0)
            {
                CurrencyManagerFactory.GetCurrencyManager().SpendAllCurrency(new GameCurrencyCost(currencyId, -amountDifference, true));

                currencyAmount = new GameCurrencyAmountGroupMessage(currencyId, -amountDifference, true);
            }
            else
            {
                CurrencyManagerFactory.GetCurrencyManager().GainCurrency(new GameCurrencyReward(currencyId, amountDifference));

                currencyAmount = new GameCurrencyAmountGroupMessage(currencyId, amountDifference, true);
            }

            // Send change event.
            DebugCurrencyChangeEventMessage realMessage = new DebugCurrencyChangeEventMessage();
            realMessage.currencyAmount = currencyAmount;
            // isCost follows the branch taken above, so a receiver can tell a spend from a gain
            // even though both messages carry a positive amount.
            realMessage.isCost = amountDifference < 0;

            Singleton<ChangeEventController>.Instance.AddChangeEvent(realMessage);
        }

        private void RefreshCurrencyDropdown()
        {
            List<TMP_Dropdown.OptionData> options = new List<TMP_Dropdown.OptionData>();

            _currentCurrencyOptions = CurrencyManagerFactory.GetCurrencyManager().GetAvailableCurrencies().ToList();
            foreach (var currency in _currentCurrencyOptions)
            {
                // Each label is the id, a dash and the name; its option index equals its position
                // in _currentCurrencyOptions.
                options.Add(new TMP_Dropdown.OptionData(string.Format("{0} - {1}", currency.CurrencyId, currency.Name)));
            }

            _currencyDropdown.options = options;
        }

        private void SyncCurrencyAmountInput()
        {
            ICurrency selectedCurrency = GetSelectedCurrency();

            if (selectedCurrency == null)
            {
                return;
            }

            var currencyManager = CurrencyManagerFactory.GetCurrencyManager();
            var userCurrencyMessage = currencyManager.GetUserCurrency(selectedCurrency.CurrencyId);

            _currencyAmountInput.text = userCurrencyMessage.Amount.ToString();
        }

        /// <summary>
        /// Returns null when the list was never built (with a warning) or is empty; otherwise
        /// indexes the cached list with the dropdown's current value.
        /// </summary>
        private ICurrency GetSelectedCurrency()
        {
            if (_currentCurrencyOptions == null)
            {
                Debug.LogWarning("GetSelectedCurrency called when currentCurrencyOptions is not populated!");

                return null;
            }

            if (_currentCurrencyOptions.Count() <= 0)
            {
                return null;
            }
            else
            {
                int currentDropdownValue = _currencyDropdown.value;

                return _currentCurrencyOptions[currentDropdownValue];
            }
        }
        #endregion

        #region Change Handlers
        private void HandleCurrencyDropdownValueChanged(int newValue)
        {
            SyncCurrencyAmountInput();
        }
        #endregion
    }
}
