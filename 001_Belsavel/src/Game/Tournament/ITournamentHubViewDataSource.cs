/*
 * Contracts for the hub view itself: replay button visibility, the new tournament flag, cost,
 * Facebook id, remaining time, header and currency icon. The delegate handles the play, replay,
 * close and leaderboard buttons. It builds the rounds and sub views into the container and view
 * managers it is given. The config struct carries both.
 */
namespace Belsavel.Game.Tournament
{
    using Belsavel.UI;
    using UnityEngine;

    public interface ITournamentHubViewDataSource
    {
        bool ShouldShowReplayTournamentButton { get; }
        bool IsNewTournament { get; }
        string TournamentCost { get; }
        string FacebookUserId { get; }
        long RemainingTournamentTime { get; }
        string HeaderLabel { get; }
        string CurrencyIconImageName { get; }
    }

    public interface ITournamentHubViewDelegate
    {
        void OnPlayButtonPressed();
        void OnReplayButtonPressed();
        void OnCloseButtonPressed();
        void OnTournamentLeaderboardButtonPressed();

        void PresentTournamentRounds(GameObject container);
        void PresentSubViews(ViewManager scoreBarViewManager, ViewManager headerViewManager);
    }

    public struct TournamentHubViewConfig
    {
        public ITournamentHubViewDelegate viewDelegate;
        public ITournamentHubViewDataSource dataSource;
    }
}
