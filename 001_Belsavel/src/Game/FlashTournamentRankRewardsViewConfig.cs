/*
 * Bundles the data source and the delegate a flash tournament rank rewards view needs, so both can
 * be passed together.
 */
namespace Belsavel.Game {
    using Belsavel.DisplayNotice;
    using Belsavel.Game;
    using Belsavel.Game.Bingo;
    using Belsavel.UI;
    using UnityEngine;
    using Belsavel.Core;

    public struct FlashTournamentRankRewardsViewConfig {
        public IFlashTournamentRankRewardsViewDataSource dataSource;
        public IFlashTournamentRankRewardsViewDelegate viewDelegate;
    }
}
