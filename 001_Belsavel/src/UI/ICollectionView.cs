/*
 * A collection view fed by a data provider. It reports element setup and cleanup to one
 * subscriber, reports layout completion to listeners added with Subscribe, and can reload one
 * index or all data.
 */
using Belsavel.Core;

using UnityEngine;

namespace Belsavel.UI
{
    public interface ICollectionView
    {
        ICollectionViewDataProvider DataProvider { get; set; }
        ICollectionElementCallbackSubscriber ElementCallbackSubscriber { get; set; }

        void Subscribe( ICollectionViewCallbackSubscriber subscriber );
        void Unsubscribe( ICollectionViewCallbackSubscriber subscriber );

        IElementSelector ElementSelector { get; }
        void ReloadIndex( int index );
        void ReloadData();
        void Cleanup();
    }
}
