/*
 * Switches a social list between a loading view, the list itself and an optional empty-state view,
 * and reloads the list once loading is done.
 */
using UnityEngine;
using Belsavel.UI;
using Belsavel.Core;

namespace Belsavel.Game.Social
{
    public class SocialCollectionView : MonoBehaviour, IConfigurable<SocialCollectionViewConfig>, ISocialCollectionView
    {
        #region Fields
        [SerializeField] CollectionView _socialCollectionView;
        [SerializeField] GameObject _loadingView;
        [SerializeField] GameObject _noItemView;
        #endregion

        #region Configuration
        public void Configure(SocialCollectionViewConfig data)
        {
            // The providers are assigned before Refresh, which only reloads when a data provider
            // is set.
            _socialCollectionView.DataProvider = data.dataProvider;
            _socialCollectionView.ElementCallbackSubscriber = data.callBackSubscriber;

            Refresh(data.isLoadingData);
        }
        #endregion

        #region ISocialCollectionView
        public void Refresh(bool isLoadingData)
        {
            _socialCollectionView.gameObject.SetActive(! isLoadingData);
            _loadingView.SetActive(isLoadingData);
            // The empty-state view is hidden first and shown again only when loading is over and
            // the provider reports zero elements. It may be unassigned.
            if (_noItemView != null) _noItemView.SetActive(false);

            if (! isLoadingData && _socialCollectionView.DataProvider != null)
            {
                _socialCollectionView.ReloadData();
                if (_noItemView != null  &&
                    _socialCollectionView.DataProvider.GetElementsCount() == 0)
                    _noItemView.SetActive(true);
            }
        }
        #endregion
    }
}
