/*
 * Builds a set of sliding bingo cards. Present loads the container prefab under the parent. On
 * load, Refresh configures the view with this controller, and the view calls back
 * PresentSlideInBingoCards with its GameObject, which becomes the parent for the items. The item
 * collection then creates one controller per card and a swipe sound plays. Only the last card's
 * finish callback raises SlideInBingoCardsAnimationDone. Dispose and Dismiss cancel any pending
 * load, clear the items, return the container to the pool and drop all subscribers.
 */
using System;
using Belsavel.Audio;
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game
{
    public class SlideInBingoCardsViewController : 
        IDisposable,
        ISlideInBingCardsViewDelegate,
        IViewControllerCollectionDelegate<SlideInBingoCardItemViewController>,
        IViewControllerCollectionElement
    {		
        #region Private
        private const string kBingoCardsViewPrefabName = "SlideInBingoCardsView";
        private const int kBingoCardsViewPoolLimit = 1;
		private const string kBingoCardItemViewPrefabName = "SlideInBingoCardItemView";
        private const string kCardSwipingSoundName = "swipe_card";
        /// <summary>
        /// Starts as a no-op so it can always be invoked. The custom event accessors combine
        /// handlers directly into this field.
        /// </summary>
        private Action _onSlideInBingoCardsAnimationDone = () => { };
        
        private GameObject _parentContainer;
        private SlideInBingoCardsView _bingoCardsView;
        private IPrefabLoadRequest _loadRequest;
		/// <summary>
		/// Used as PoolCount, so it sets how many item controllers the collection creates.
		/// </summary>
		private int _totalSlideInBingoCards;
        private IRoom _room;
		private ViewControllerCollection<SlideInBingoCardItemViewController> _bingoCardItemViewControllerCollection;

        /// <summary>
        /// Null until the container view calls PresentSlideInBingoCards; MakeViewController passes
        /// it as each item's parent.
        /// </summary>
        private GameObject _bingoCardItemViewParentContainer;

        #endregion

        #region Public
        public event Action SlideInBingoCardsAnimationDone
        {
            add
            {
                _onSlideInBingoCardsAnimationDone += value;
            }
            remove
            {
                _onSlideInBingoCardsAnimationDone -= value;
            }
        }

        public SlideInBingoCardsViewController(GameObject parentContainer, int totalSlideInBingoCards, IRoom room)
		{
			_bingoCardItemViewControllerCollection = new ViewControllerCollection<SlideInBingoCardItemViewController>(this);
            _parentContainer = parentContainer;
			_totalSlideInBingoCards = totalSlideInBingoCards;
            _room = room;
		}
        #endregion
        #region IDispose
        public void Dispose()
        {
            if (_loadRequest != null)
            {
                _loadRequest.Cancel();
                _loadRequest = null;
            }

            // Items are cleared before the container view is destroyed, so their views are
            // released while the parent still exists.
            _bingoCardItemViewControllerCollection.Clear();
            if (_bingoCardsView != null)
            {
                PrefabLoader.DestroyObject(_bingoCardsView.gameObject, kBingoCardsViewPrefabName, kBingoCardsViewPoolLimit);
                _bingoCardsView = null;
            }
            // Replacing the delegate with a no-op discards every subscriber, so a disposed
            // controller raises nothing to old listeners.
            _onSlideInBingoCardsAnimationDone = () => { };
        }
        #endregion

        #region Show/Hide
        public void PresentSlideInBingoCards(GameObject bingoCardItemViewParentContainer)
        {
            _bingoCardItemViewParentContainer = bingoCardItemViewParentContainer;
            // The parent container is assigned first because MakeViewController reads it while the
            // collection refreshes.
            _bingoCardItemViewControllerCollection.Refresh();
            Singleton<AudioController>.Instance.PlaySFX(kCardSwipingSoundName, 1f, 0);
        }

        public void Present()
        {
            _loadRequest = PrefabLoader.InstantiateOnObject(_parentContainer, kBingoCardsViewPrefabName, (go) =>
            {
                _bingoCardsView = go.GetComponent<SlideInBingoCardsView>();
                Refresh();
            });
        }

        public void Refresh()
		{
			// Configuring the view triggers its immediate call back into PresentSlideInBingoCards.
			_bingoCardsView.Configure(this);
		}

        public void Dismiss()
        {
            // Dismiss performs the same full teardown as Dispose.
            Dispose();
        }
        #endregion    

		#region IViewControllerCollectionDelegate
		public SlideInBingoCardItemViewController MakeViewController(int index)
		{
		    Action onBingoCardAnimationDone;
            // For example, with 5 cards only index 4 gets the real callback, so the animation-done
            // event fires once, when the last card finishes.
            if (index == (PoolCount - 1))
            {
                onBingoCardAnimationDone = OnBingoCardSlideInFinished;
            }
            else
            {
                onBingoCardAnimationDone = () => { };
            }
			SlideInBingoCardItemViewController vc = new SlideInBingoCardItemViewController(_bingoCardItemViewParentContainer, kBingoCardItemViewPrefabName, onBingoCardAnimationDone, _room);
			return vc;
		}

		/// <summary>
		/// Nothing is set here, because each item receives all of its state through the constructor
		/// in MakeViewController.
		/// </summary>
		public void ConfigureViewController(SlideInBingoCardItemViewController viewController, int index)
		{
		}

		public int PoolCount
		{
			get
			{
                return _totalSlideInBingoCards;
			}
		}
		#endregion

        #region Internal Helpers

        private void OnBingoCardSlideInFinished()
        {
            // Invokes every handler added through SlideInBingoCardsAnimationDone.
            _onSlideInBingoCardsAnimationDone();
        }
        #endregion
    }
}
