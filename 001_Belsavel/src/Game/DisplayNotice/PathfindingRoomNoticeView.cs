/*
 * Fills a notice dialog's text fields and images from a data source and passes the play button tap
 * on to a delegate. A caller builds a PathfindingRoomNoticeViewConfig holding both objects and
 * passes it to Configure. Configure stores the delegate and reads every label and image name at
 * once, so later changes in the data source are not shown unless Configure runs again.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game.DisplayNotice
{
    public class PathfindingRoomNoticeViewConfig
    {
        public IPathfindingRoomNoticeViewDataSource viewDataSource;
        public IPathfindingRoomNoticeViewDelegate viewDelegate;
    }

    public class PathfindingRoomNoticeView : MonoBehaviour, IConfigurable<PathfindingRoomNoticeViewConfig>
    {
        [SerializeField]
        private FontController _headerText;
        [SerializeField]
        private FontController _subHeaderText;
        [SerializeField]
        private FontController _bannerText;
        [SerializeField]
        private FontController _buttonText;
        [SerializeField]
        private Image _backgroundImage;
        [SerializeField]
        private Image _guideImage;
        [SerializeField]
        private Image _centerImage;

        private IPathfindingRoomNoticeViewDelegate _delegate;

        public void Configure(PathfindingRoomNoticeViewConfig config)
        {
            // OnPlayTapped needs Configure to have run first, because it calls the delegate stored
            // here.
            _delegate = config.viewDelegate;
            _headerText.text = config.viewDataSource.HeaderLabel;
            _subHeaderText.text = config.viewDataSource.SubHeaderLabel;
            _buttonText.text = config.viewDataSource.ButtonText;
            _bannerText.text = config.viewDataSource.BannerText;
            _guideImage.AsyncLoadSprite(config.viewDataSource.GuideImage);
            _centerImage.AsyncLoadSprite(config.viewDataSource.CenterImage);
            _backgroundImage.AsyncLoadSprite(config.viewDataSource.Background);
        }

        public void OnPlayTapped()
        {
            _delegate.OnPlayTapped();
        }
    }
}
