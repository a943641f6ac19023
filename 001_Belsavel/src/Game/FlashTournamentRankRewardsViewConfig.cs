namespace Belsavel.Game {
    using S8.Core;
    using S8.Service;
    using S8.UI;
    using S8.Logging;
    using Belsavel.DisplayNotice;
    using Belsavel.Game;
    using Belsavel.Game.Bingo;
    using Belsavel.TimeSeSameTime;
    using Belsavel.UI;
    using UnityEngine;
    using UTopPlatform;
    using Belsavel.Core;

    /// <summary>
    /// Bundles the data source and delegate that a flash tournament rank rewards view is set up
    /// with.
    /// </summary>
    public struct FlashTournamentRankRewardsViewConfig {
        public IFlashTournamentRankRewardsViewDataSource dataSource;
        public IFlashTournamentRankRewardsViewDelegate viewDelegate;
    }
}
