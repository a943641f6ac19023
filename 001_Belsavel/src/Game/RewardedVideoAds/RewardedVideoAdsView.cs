/*
 * Renders the dialog from its data source and forwards the button press to its delegate. Configure
 * stores the delegate, data source and watched-once flag, rebuilds the state-to-trigger map from
 * the serialized list, then calls Refresh. Refresh reads both the data source and the delegate, so
 * it needs Configure to have run first.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.RewardedVideoAds
{
    /// <summary>
    /// Bundles what Configure needs; HasWatchedOnce defaults to false when not given.
    /// </summary>
    public struct RewardedVideoAdsViewConfig
    {
        public IRewardedVideoAdsViewDelegate Delegate { get; private set; }
        public IRewardedVideoAdsViewDataSource DataSource { get; private set; }
        public bool HasWatchedOnce { get; private set; }

        public RewardedVideoAdsViewConfig(IRewardedVideoAdsViewDelegate viewDelegate,
                                          IRewardedVideoAdsViewDataSource viewDataSource,
                                          bool hasWatchedOnce=false)
        {
            Delegate      = viewDelegate;
            DataSource    = viewDataSource;
            HasWatchedOnce = hasWatchedOnce;
        }
    }

    /// <summary>
    /// Pairs a video state with the animator trigger name to fire for it, set in the inspector.
    /// </summary>
    [System.Serializable]
    public class ViewStateData
    {
        public string name;
        public VideoAdState state;
    }

    public class RewardedVideoAdsView : MonoBehaviour, IConfigurable<RewardedVideoAdsViewConfig>
    {

        [SerializeField] private FontController _bodyText;
        [SerializeField] private FontController _rewardTokenCountText;
        [SerializeField] private Animator       _animator;
        [SerializeField] private Image[]        _rewardImages;
        [SerializeField] private GameObject     _watchNowButtonContainer;
        [SerializeField] private FontController _watchNowText;
        [SerializeField]
        private ViewStateData[] _viewStates;
        private Dictionary<VideoAdState, string> _viewStateMap = new Dictionary<VideoAdState, string>();

        private IRewardedVideoAdsViewDelegate   _delegate;
        private IRewardedVideoAdsViewDataSource _dataSource;
        private bool                            _hasWatchedVideoOnce;


        #region IConfigurable

        public void Configure(RewardedVideoAdsViewConfig config)
        {
            _delegate = config.Delegate;
            _dataSource = config.DataSource;
            _hasWatchedVideoOnce = config.HasWatchedOnce;

            SetupViewStateMap();
            Refresh();
        }

        private void SetupViewStateMap()
        {
            // Clearing first keeps a reconfigure from holding stale entries; if a state appears
            // twice, the later entry wins.
            _viewStateMap.Clear();

            for (int i = 0; i < _viewStates.Length; ++i)
            {
                _viewStateMap[_viewStates[i].state] = _viewStates[i].name;
            }
        }

        #endregion

        #region Public Methods

        public void Refresh()
        {
            _bodyText.text              = _dataSource.BodyText;
            _rewardTokenCountText.text  = _dataSource.RewardTokenString;

            // A state with no mapped name yields null, and no trigger is set.
            var animationState = _viewStateMap.GetValueOrDefault(_dataSource.ViewState);
            if(!string.IsNullOrEmpty(animationState))
            {
                _animator.SetTrigger(animationState);
            }

            for (int i = 0 ; i < _rewardImages.Length ; ++i)
            {
                // An image already showing a sprite with the reward's name is not reloaded.
                if (_rewardImages[i].sprite.name.Equals(_dataSource.RewardImage) == false)
                {
                    _rewardImages[i].AsyncLoadSprite(_dataSource.RewardImage);
                }
            }

            _watchNowButtonContainer.SetActive(_dataSource.ShouldShowRewardedVideoAdsView());
            // Before any play the button reads "watch now"; once the flag is set it reads "watch
            // again".
            _watchNowText.text = !_hasWatchedVideoOnce ? _dataSource.WatchNowButtonText : _dataSource.WatchAgainButtonText;

            // Tracking runs after every part of the view has been updated.
            _delegate.TrackAfterRefresh();
        }

        public void PlayVideo()
        {
            _delegate.PlayVideo(_hasWatchedVideoOnce);
        }

        #endregion
    }
}
