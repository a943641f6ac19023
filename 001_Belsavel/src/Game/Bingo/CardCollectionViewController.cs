/*
 * Builds and drives the grid of bingo cards shown on one page. The constructor gets a view from
 * the shared factory and keeps it hidden. It works out rows, columns and cards per page through
 * GetBingoCollectionViewData and creates a ViewControllerCollection that calls back into this
 * class. Configure supplies the card data and paging model and subscribes to page changes. Each
 * page change replaces _cardIndicesShowing and refreshes the pool, so ConfigureViewController maps
 * each slot to the card index now on screen. StartGame reveals the view, and Dispose undoes the
 * subscriptions and hands the view back to the factory.
 */
using System;
using System.Linq;
using Belsavel.Core;
using Belsavel.InputHandling;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game.Bingo
{
    public class CardCollectionViewController : IDisposable, IConfigurable<CardCollectionConfig>,
        IViewControllerCollectionDelegate<BingoCardViewController>
    {
        private const int kCardsPerPageRowThreshold = 1;
        private const int kRowsMin = 1;
        private const int kRowsMax = 2;
        private const string kBingoGameMessageViewControllerName = "PreBingoGameMessage";
        /// <summary>
        /// One factory instance is shared by every controller; Dispose returns views to it by card
        /// count.
        /// </summary>
        private static CardCollectionFactory _cardCollectionFactory = new CardCollectionFactory();

        /// <summary>
        /// Works out the grid from the user's CardsShownPerPage setting and the card count. It also
        /// replaces the static touch criteria used by every PointerUpButton, so each call changes
        /// swipe handling everywhere.
        /// </summary>
        public static BingoCardCollectionViewData GetBingoCollectionViewData(int cardCount)
        {
            BingoCardCollectionViewData output = new BingoCardCollectionViewData();
            output.cardCount = cardCount;

            // colMax is 2 (kRowsMax) when more than one card is shown per page, otherwise 1
            // (kRowsMin).
            int colMax = AppUserInfo.Instance.CardsShownPerPage > kCardsPerPageRowThreshold ? kRowsMax : kRowsMin;
            int maxShown = AppUserInfo.Instance.CardsShownPerPage;
            if (cardCount > 1)
            {
                // With several cards, rows come from the per-page setting, not the card count. For
                // example, 4 shown per page gives ceil(4 / 2) = 2 rows.
                output.rowCount = Mathf.CeilToInt((float)maxShown / colMax);
            }
            else
            {
                // With a single card this gives 1 row, and with zero cards 0 rows, which makes the
                // page size 0.
                output.rowCount = cardCount;
            }

            output.columnCount = Math.Min(colMax, cardCount);
            // For example, CardsShownPerPage 4 with 6 cards gives 2 columns, 2 rows and min(6, 4)
            // = 4 cards per page. CardsShownPerPage 1 with 3 cards gives 1 × 1 = 1.
            output.numberOfCardsShowingPerPage = Math.Min(cardCount, output.rowCount * output.columnCount);


            // single card should be pinchable in both directions
            if (cardCount == 1)
            {
                // A single card gets a fresh, empty Criteria rather than the swipe criteria used
                // below.
                PointerUpButton.IsValidTouchCriteria = new Criteria<SwipeData>();
            }
            else
            {
                // With several cards, a pointer-up counts as a touch when the swipe is horizontal
                // or is not a valid swipe at all.
                PointerUpButton.IsValidTouchCriteria =
                    new IsHorizontalSwipeCriterion()
                        .Or(new IsValidSwipeCriterion().Not());
            }

            return output;
        }

        public CardCollectionViewController(Transform parentTransform, int cardCount)
        {
            _cardCollectionView = _cardCollectionFactory.MakeCardCollectionView(parentTransform, cardCount);
            // The view stays hidden until StartGame makes it visible.
            _cardCollectionView.SetVisibility(false); // Set to invisible until game starts

            // Layout changes are forwarded to every card controller by HandleLayoutChanged.
            // Dispose removes this handler.
            _cardCollectionView.Layout.OnLayoutChanged += HandleLayoutChanged;

            _collectionViewData = GetBingoCollectionViewData(cardCount);

            // The array starts as all zeros, so until the paging model reports a page, every slot
            // maps to card 0. Its length is what PoolCount reports.
            _cardIndicesShowing = new int[_collectionViewData.numberOfCardsShowingPerPage];

            _cardControllerCollection = new ViewControllerCollection<BingoCardViewController>(this);

            // Builds the first set of card controllers before Configure has run. Until then,
            // ConfigureViewController leaves each controller without a card.
            RefreshPool();
        }

        public void StartGame()
        {
            // Counts the cards that are not auto-daubed. For example, 6 cards with 2 auto-daubed
            // gives 4.
            int numberOfAutoDauble = _collectionViewData.cardCount - BingoGameStats.CurrentInstance.NumberOfAutoDaubedCards;
            // With 4 cards per page, the message screen is shown because 4 >= 4. With 3
            // non-auto-daubed cards it would not be.
            bool shouldShowBingoMessageScreen = numberOfAutoDauble >= _collectionViewData.numberOfCardsShowingPerPage;
            if (shouldShowBingoMessageScreen)
            {
                var bingoScreen = new BingoGameMessageViewController(AppSharedStrings.PreBingoGameMessageText,
                kBingoGameMessageViewControllerName);
                BingoGameMessageViewController.Present(bingoScreen, ViewPresentation.Immediate);
            }
            // setup view
            _cardCollectionView.SetVisibility(true);
        }

		private ICardCollectionData _cardCollectionData;
		private ICardCollectionPagingModel _pagingModel;

        private CardCollectionView _cardCollectionView;
        private ViewControllerCollection<BingoCardViewController> _cardControllerCollection;
        private int[] _cardIndicesShowing;
        private BingoCardCollectionViewData _collectionViewData;

        #region IConfigurable

        /// <summary>
        /// Must run for cards to be assigned and for page changes to be followed. Both the data and
        /// the paging model may be null, and each is checked where it is used.
        /// </summary>
        public void Configure(CardCollectionConfig data)
        {
            _cardCollectionData = data.cardCollectionData;
            _pagingModel = data.pagingModel;

            AddEventListeners();
        }

        #endregion

        #region IViewControllerCollectionDelegate

        public BingoCardViewController MakeViewController(int index)
        {
            var viewController = new BingoCardViewController(_cardCollectionView.Container);
            ConfigureViewController(viewController, index);
            return viewController;
        }

        /// <summary>
        /// The index is a slot in the current page; _cardIndicesShowing turns it into the card
        /// index, which is also stored on the controller.
        /// </summary>
        public void ConfigureViewController(BingoCardViewController viewController, int index)
        {
            if (_cardCollectionData != null)
            {
                int cardIndexShowing = _cardIndicesShowing[index];
				viewController.CardIndex = cardIndexShowing;
				viewController.CardController = _cardCollectionData.GetCardForIndex(cardIndexShowing);
            }
        }

        /// <summary>
        /// Follows the length of the latest card index array, so a page change can change the pool
        /// size.
        /// </summary>
        public int PoolCount { get { return _cardIndicesShowing.Length; } }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            _cardCollectionView.Layout.OnLayoutChanged -= HandleLayoutChanged;

            RemoveEventListeners();

            // Card controllers are cleared before the view that contains them is handed back to
            // the factory.
            _cardControllerCollection.Clear();
            if (_cardCollectionView != null)
            {
                // The view goes back to the factory together with the card count it was made for.
                _cardCollectionFactory.RemoveCardCollection(_cardCollectionView, _collectionViewData.cardCount);
                _cardCollectionView = null;
            }

            // Also disposes the shared tile view controller factory obtained through the locator.
            BingoTileViewControllerFactoryLocator.GetFactory().Dispose();
        }

        #endregion

        #region Private methods

        private void AddEventListeners()
        {
			if (_pagingModel != null)
			{
				_pagingModel.CardsInActivePageChanged += HandleCardsInActivePageChanged;
			}
        }

        private void RemoveEventListeners()
        {
			if (_pagingModel != null)
			{
				_pagingModel.CardsInActivePageChanged -= HandleCardsInActivePageChanged;
			}
        }

        private void RefreshPool()
        {

            // Reapplies the fixed rows and columns, then lets the collection rebuild or
            // reconfigure its controllers for the current indices.
            _cardCollectionView.Configure(_collectionViewData.rowCount, _collectionViewData.columnCount);
            _cardControllerCollection.Refresh();
        }

        private void HandleCardsInActivePageChanged(int[] cardIndices)
        {
            // The paging model's array is stored as given, and its length becomes the new
            // PoolCount.
            _cardIndicesShowing = cardIndices;

            RefreshPool();
        }

        private void HandleLayoutChanged()
        {
            // Runs on every layout change of the view, after the view has been configured.
            for (int i = 0; i < _cardControllerCollection.Count; i++)
            {
                // update the bingo card controller
                _cardControllerCollection[i].HandleOnLayoutChanged();
            }
        }

        #endregion
    }
}
