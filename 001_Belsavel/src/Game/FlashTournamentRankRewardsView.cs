/*
 * A pooled view that shows a rank label and a reward list for one tournament rank. Configure
 * stores the data source and delegate and then refreshes at once. Refresh reads the label text
 * from the data source and hands the reward list to the delegate to fill. Button presses go
 * straight to the delegate. OnStore clears both references when the view goes back to the pool, so
 * Refresh and the button handlers need a new Configure call before they run again.
 */
namespace Belsavel.Game
{
    using UnityEngine;
    using Belsavel.Core;
    using Belsavel.UI;

    public class FlashTournamentRankRewardsView :
        MonoBehaviour,
        IRecyclable,
        IConfigurable<FlashTournamentRankRewardsViewConfig>
    {
        [SerializeField] private RewardItemViewList _rewardItemViewList;
        [SerializeField] private FontController _rankLabel;

        private IFlashTournamentRankRewardsViewDataSource _dataSource;
        private IFlashTournamentRankRewardsViewDelegate _delegate;

        // recyclable delegation
        void IRecyclable.OnReuse() { }

        void IRecyclable.OnStore()
        {
            _dataSource = null;
            _delegate = null;
        }

        // view config
        public void Configure(FlashTournamentRankRewardsViewConfig config)
        {
            _dataSource = config.dataSource;
            _delegate = config.viewDelegate;
            Refresh();
        }

        public void Refresh()
        {
            _rankLabel.text = _dataSource.RankLabelText;
            _delegate.ConfigureRewardItemViewList(_rewardItemViewList);
        }

        public void OnCloseButtonPressed()
        {
            _delegate.HandleCloseButtonPressed();
        }

        public void OnPreviousButtonPressed()
        {
            _delegate.HandlePreviousButtonPressed();
        }

        public void OnNextButtonPressed()
        {
            _delegate.HandleNextButtonPressed();
        }
    }
}
