/*
 * Wraps a serialized CollectionView so quest lists can be configured, scrolled back to the top and
 * observed. Configure copies the element-callback subscriber and the data provider from a
 * QuestCollectionViewConfig before reloading, so the reload reads the new provider.
 */
using UnityEngine;
using Belsavel.UI;
using Belsavel.Core;

namespace Belsavel.Game
{
    public class QuestCollectionViewConfig
    {
        public ICollectionElementCallbackSubscriber elementCallbackSubscriber;
        public ICollectionViewDataProvider dataProvider;
    }

    public class QuestCollectionView : MonoBehaviour, IConfigurable<QuestCollectionViewConfig>
    {
        [SerializeField]
        private CollectionView _collectionView;

        public void Configure(QuestCollectionViewConfig config)
        {
            _collectionView.ElementCallbackSubscriber = config.elementCallbackSubscriber;
            _collectionView.DataProvider = config.dataProvider;
            _collectionView.ReloadData();
        }

        public void ResetScrollView()
        {
            // Moves the view back to index 0.
            _collectionView.SpatialHandler.MoveToIndex(0, 0.0f, 0.0f, false);
        }

        public void Subscribe(ICollectionViewCallbackSubscriber subscriber)
        {
            _collectionView.Subscribe(subscriber);
        }

        public void Unsubscribe(ICollectionViewCallbackSubscriber subscriber)
        {
            _collectionView.Unsubscribe(subscriber);
        }
    }
}
