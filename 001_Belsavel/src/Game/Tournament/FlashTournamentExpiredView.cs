/*
 * Configuration holder and MonoBehaviour for the dialog shown after a flash tournament ends.
 * Configure copies the header, body and reward list from the data source. It also switches between
 * a played layout and a never-played layout, and keeps the delegate so the Play Now button can
 * call back into the controller.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.Game.Events;
using Belsavel.Game.UI;
using Belsavel.LimitedTimeEvents;
using Belsavel.Rewards;
using Belsavel.UI;
namespace Belsavel.Game.Tournament
{
    public class FlashTournamentExpiredViewConfig
    {
        public IFlashTournamentExpiredViewDataSource dataSource;
        public IFlashTournamentExpiredViewDelegate viewDelegate;
    }

    public class FlashTournamentExpiredView : MonoBehaviour, IConfigurable<FlashTournamentExpiredViewConfig>
    {
        [SerializeField]
        private FontController _header;

        [SerializeField]
        private FontController _body;

        [SerializeField]
        private RewardItemViewList _rewardItemList;

        [SerializeField]
        private GameObject _userPlayedContainer;

        [SerializeField]
        private GameObject _userNeverPlayedContainer;

        private IFlashTournamentExpiredViewDelegate _viewDelegate;

        public void Configure(FlashTournamentExpiredViewConfig config)
        {
            _header.text = config.dataSource.Header;
            _body.text = config.dataSource.Body;
            // The two containers take opposite values of the same flag, so exactly one of them is
            // active.
            _userPlayedContainer.SetActive(config.dataSource.HasUserPlayedInEvent);
            _userNeverPlayedContainer.SetActive(!config.dataSource.HasUserPlayedInEvent);
            _rewardItemList.Configure(config.dataSource.RewardItemDataSourceList);

            _viewDelegate = config.viewDelegate;
        }

        /// <summary>
        /// Depends on Configure having run first, because the delegate is set only there.
        /// </summary>
        public void OnPlayNowButtonPressed()
        {
            _viewDelegate.HandlePlayNowPressed();
        }
    }
}
