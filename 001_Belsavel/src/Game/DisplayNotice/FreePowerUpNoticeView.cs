/*
 * Shows a free power-up notice with a header, a background loaded from a URL and a countdown, all
 * read from the data source, and forwards the play tap to the delegate. Only the delegate is kept:
 * the data source is read once in Configure, so later changes appear only after Configure is
 * called again.
 */
namespace Belsavel.Game.DisplayNotice
{
    using UnityEngine;
    using UnityEngine.UI;
    using Belsavel.UI;
    using Belsavel.Core;

    public class FreePowerUpNoticeViewConfig
    {
        public IFreePowerUpNoticeViewDataSource viewDataSource;
        public IFreePowerUpNoticeViewDelegate viewDelegate;
    }
    
    public class FreePowerUpNoticeView : MonoBehaviour, IConfigurable<FreePowerUpNoticeViewConfig>
    {
        [SerializeField]
        private FontController _headerText;
        
        [SerializeField]
        private Image _backgroundImage;
        
        [SerializeField]
        private CountdownLabel _countdownLabel;

        private IFreePowerUpNoticeViewDelegate _delegate;
        
        public void Configure(FreePowerUpNoticeViewConfig config)
        {
            _delegate = config.viewDelegate;
            
            _headerText.text = config.viewDataSource.HeaderLabel;
            
            _backgroundImage.AsyncLoadSprite(config.viewDataSource.BackgroundURL);
            
            // The countdown starts from TimeLeft as read at configure time.
            _countdownLabel.SetupCountdown(config.viewDataSource.TimeLeft);
        }

        /// <summary>
        /// Button handler; it needs Configure to have set _delegate first.
        /// </summary>
        public void OnPlayTapped()
        {
            _delegate.OnPlayTapped();
        }
    }
}
