/*
 * Contracts for the payout view: one reward list for the team, one list per placement, header text
 * and ordinal rank text by index. The delegate handles the close and rank buttons.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Belsavel.Game.Tournament
{
    public interface IFlashTournamentPayoutViewDataSource
    {
        IList<RewardItemViewDataSource> TeamRewardItemDataSourceList { get; }
        IList<IList<RewardItemViewDataSource>> PlaceRewardItemDataSourceLists { get; }
        string HeaderText { get; }
        string GetOridinalRankText(int index);
    }

    public interface IFlashTournamentPayoutViewDelegate
    {
        void HandleCloseButtonPressed();
        void HandleRankButtonPressed(int rank);
    }
}
