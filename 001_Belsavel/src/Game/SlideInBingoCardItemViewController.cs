/*
 * Controls one sliding bingo card item. Present instantiates the item prefab under the parent
 * container. When the load finishes, the callback stores the view and Refresh configures it with
 * this controller as both delegate and data source. The view's finish call is forwarded to the
 * action given at construction, and the card image is read from the room. Dismiss cancels a
 * pending load, restores the background position, and returns the view to the pool.
 */
using System;
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game
{
    public class SlideInBingoCardItemViewController : ISlideInBingoCardItemViewDelegate, ISlideInBingoCardItemViewDataSource, IViewControllerCollectionElement
    {
        #region Private
        /// <summary>
        /// The pool cap used when returning item views to the PrefabLoader pool.
        /// </summary>
        private const int kSlideInBingoCardItemViewPoolLimit = 12;

        private GameObject _parentContainer;
        private SlideInBingoCardItemView _bingoCardItemView;
        private IPrefabLoadRequest _loadRequest;
        private string _bingoCardItemViewPrefabName;
        private IRoom _room;
        /// <summary>
        /// Starts as a no-op so it can be invoked without a null check.
        /// </summary>
        private Action _onBingoCardAnimationDone = () => { };
        #endregion
        
        #region Public
		public SlideInBingoCardItemViewController(GameObject inParent, string prefabName, Action onBingoCardAnimationDone, IRoom room)
		{
			this._parentContainer = inParent;
            // A null callback is also replaced with a no-op, so OnBingoCardSlideInFinished never
            // invokes null.
            this._onBingoCardAnimationDone = onBingoCardAnimationDone ?? (() => { });
			this._bingoCardItemViewPrefabName = prefabName;
            this._room = room;
		}

        #region Show/Hide
        public void Present()
        {
            ShowView();
        }

		public void Refresh()
		{
			// This is called from the load callback in ShowView, after _bingoCardItemView has been
			// assigned.
			_bingoCardItemView.Configure(new SlideInBingoCardItemViewConfig
			{
				viewDelegate = this,
                viewDataSource = this
			});
		}

        public void Dismiss()
        {
            if (_loadRequest != null)
            {
                _loadRequest.Cancel();
                _loadRequest = null;
            }

            if (_bingoCardItemView != null)
            {
                // The position is restored before pooling, so a reused instance starts from its
                // serialized background position.
                _bingoCardItemView.RestoreStartingBingoCardBackgroundPosition();
                PrefabLoader.DestroyObject(_bingoCardItemView.gameObject, _bingoCardItemViewPrefabName, kSlideInBingoCardItemViewPoolLimit);
                _bingoCardItemView = null;
            }
        }
        #endregion    
        
        #region ISlideInBingoCardItemViewDelegate
        public void OnBingoCardSlideInFinished()
        {
            // Only the last card in the set receives a non-empty action from
            // SlideInBingoCardsViewController.
            _onBingoCardAnimationDone();
        }
        #endregion

        #region ISlideInBingoCardItemViewDataSource
        public string GameCardImage
        {
            // Reads the image straight from the room each time, so the view sees the room's
            // current value.
            get { return _room.GameCardImage; }
        }
        #endregion
        #endregion
        
        #region Internal Helpers
        private void ShowView()
        {
            // The load request is kept so a Dismiss during loading cancels it.
            _loadRequest = PrefabLoader.InstantiateOnObject(_parentContainer, _bingoCardItemViewPrefabName, (go) =>
            {
                _bingoCardItemView = go.GetComponent<SlideInBingoCardItemView>();
                Refresh();
            });
        }
        #endregion
    }
}
