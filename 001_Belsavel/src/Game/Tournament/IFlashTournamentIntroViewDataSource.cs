/*
 * Contracts for the flash tournament intro view: bracket name, body, time left and reward items,
 * with a play-now handler on the delegate.
 */
namespace Belsavel.Game.Tournament
{
    using System.Collections.Generic;

    public interface IFlashTournamentIntroViewDataSource
    {
        string BracketName { get; }
        string Body { get; }
        long TimeLeft { get; }
        IList<RewardItemViewDataSource> RewardItemDataSourceList { get; }
    }

    public interface IFlashTournamentIntroViewDelegate
    {
        void HandlePlayNowPressed();
    }
}
