/*
 * Contracts for tournament round items. The controller-level source answers by round index with
 * header, unlocked and locked labels, score, cards played and animation state, plus the pool
 * count. The row-level source holds one round's values. The delegate is told when the complete or
 * unlocked animation ends.
 */
using UnityEngine;

namespace Belsavel.Game.Tournament
{
    public interface ITournamentRoundItemViewControllerDataSource
    {
        string GetRoundHeaderLabel(int index);
        string GetRoundUnlockedLabel(int index);
        string GetRoundLockedLabel(int index);
        int GetObjectPoolCount();
        TournamentRoundItemView.TournamentRoundAnimationState GetAnimationState(int index);
        string GetScore(int index);
        string GetCardsPlayed(int index);
    }

    public interface ITournamentRoundItemViewDataSource
    {
        string RoundHeaderLabel { get; }
        string RoundAvailableLabel { get; }
        string RoundLockedLabel { get; }
        string Score { get; }
        string CardsPlayed { get; }
        TournamentRoundItemView.TournamentRoundAnimationState AnimationState { get; }
    }

    public interface ITournamentRoundItemViewDelegate
    {
        void OnRoundCompleteAnimationDone();
        void OnRoundUnlockedAnimationDone();
    }
}
