/*
 * Supplies the rank label text for the flash tournament rank rewards view.
 */
namespace Belsavel.Game {
    using Belsavel.Game.Bingo;
    using Belsavel.Game.Tournament;
    using UnityEngine;

    public interface IFlashTournamentRankRewardsViewDataSource {
        string RankLabelText { get; }
    }
}
