/*
 * Wraps a CollectionView so that one controller can be both its data provider and its element
 * callback subscriber. Configure wires the controller in and reloads everything. After that,
 * ReloadIndex or ReloadData refresh one cell or all of them.
 */
namespace Belsavel.Game
{
    using System;

    using UnityEngine;

    using Belsavel.UI;
    using Belsavel.Core;

    public class BallCalledCollectionView : MonoBehaviour, IDisposable
    {
        [SerializeField]
        private CollectionView _collectionView;

        public void Configure(BallCalledCollectionViewController controller)
        {
            _collectionView.ElementCallbackSubscriber = controller;
            _collectionView.DataProvider = controller;
            _collectionView.ReloadData();
        }

        public void ReloadIndex(int index)
        {
            _collectionView.ReloadIndex(index);
        }

        public void ReloadData()
        {
            _collectionView.ReloadData();
        }

        /// <summary>
        /// Only drops this wrapper's reference to the CollectionView. The component itself is not
        /// destroyed here, and a second call skips the block.
        /// </summary>
        public void Dispose()
        {
            if(null != _collectionView)
            {
                _collectionView = null;
            }
        }
    }
}
