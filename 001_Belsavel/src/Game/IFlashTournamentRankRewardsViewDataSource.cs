namespace Belsavel.Game {
    using S8.UI;
    using Belsavel.Game.Bingo;
    using Belsavel.Game.Tournament;
    using UnityEngine;

    /// <summary>
    /// Rank label text for the rank rewards view.
    /// </summary>
    public interface IFlashTournamentRankRewardsViewDataSource {
        string RankLabelText { get; }
    }
}
