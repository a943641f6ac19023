/*
 * Displays one card-count choice in the card picker. Configure stores a data source and a
 * delegate, then Refresh reads everything from the data source: the card number sprite, which cost
 * icon and tray to show, whether the item is locked, and the cost text. Taps are forwarded to the
 * delegate.
 */
using System;

using Belsavel.Core;
using Belsavel.Game.UI;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game
{
    /// <summary>
    /// Passed to Configure. The data source supplies every displayed value and the delegate
    /// receives taps.
    /// </summary>
    public class CardSelectItemConfig
    {
        public ICardSelectItemDataSource cardSelectDataSource;
        public ICardSelectItemDelegate cardSelectDelegate;
    }

    public class CardSelectItemView : MonoBehaviour, IConfigurable<CardSelectItemConfig>
    {
        [SerializeField] FontController _cardCost = null;
        [SerializeField] Image _cardCountBackground = null;
        
        [SerializeField] GameObject _cardCostTray = null;
        [SerializeField] GameObject _coinCostContainer = null;
        [SerializeField] GameObject _ticketCostContainer = null;
        [SerializeField] CanvasGroup _canvasGroup = null;
        [SerializeField] GameObject _lockedContainer = null;
        [SerializeField] Animator _animator = null;
        [SerializeField] GameObject _buttonContainer = null;

        private ICardSelectItemDelegate _delegate;
        private ICardSelectItemDataSource _dataSource;

        void OnEnable()
        {
            _animator.LateInitialize();
        }

        public void Configure(CardSelectItemConfig config)
        {
            _delegate = config.cardSelectDelegate;
            _dataSource = config.cardSelectDataSource;

            Refresh();
        }

        public void Refresh()
        {
            // The sprite is loaded asynchronously, so the image can update after Refresh has
            // returned.
            _cardCountBackground.AsyncLoadSprite(_dataSource.CardNumberImageName);
            _cardCostTray.SetActive(_dataSource.ShowCostTray);
            _coinCostContainer.SetActive(_dataSource.ShowCoins);
            _ticketCostContainer.SetActive(_dataSource.ShowTickets);

            // A locked item stays visible but does not respond to input, and the locked overlay is
            // shown over it.
            _canvasGroup.interactable = _dataSource.Unlocked;
            _lockedContainer.SetActive(!_dataSource.Unlocked);

            // Adds the item index to the button container's name, which tells the buttons of
            // different items apart.
            _buttonContainer.name += "_" + _dataSource.Index;

            // The cost text is only set when the cost tray is visible.
            if (_dataSource.ShowCostTray)
            {
                RefreshCardCost();    
            }
        }

        /// <summary>
        /// Kept separate from Refresh so that a change in the energy bet can update just the cost
        /// text.
        /// </summary>
        public void RefreshCardCost()
        {
            _cardCost.text = _dataSource.CardCostText;
        }

        #region Event Callbacks

        public void OnTapCardItem()
        {
            _delegate.OnTapCardItem();
        }

        #endregion //Event Callbacks
    }
}
