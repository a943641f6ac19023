/*
 * Told when a collection view finishes laying out, receiving that view.
 */
using Belsavel.Core;

using UnityEngine;

namespace Belsavel.UI
{
    public interface ICollectionViewCallbackSubscriber
    {
        void OnCollectionLayoutComplete( ICollectionView collectionView );
    }
}
