/*
 * Contracts for the tournament summary view: cost, rank by index, and whether to show the player's
 * profile with its level, rank and Facebook id. The delegate handles replay and close and presents
 * the header into a view manager. The config struct carries both.
 */
namespace Belsavel.Game.Tournament
{
    using Belsavel.UI;

    public interface ITournamentSummaryViewDataSource
    {
        string TournamentCost { get; }
        int GetRank(int index);
        bool ShouldShowPlayerProfile { get; }
        string PlayerLevelLabel { get; }
        string PlayerRankLabel { get; }
        string PlayerFBUserId { get; }
    }

    public interface ITournamentSummaryViewDelegate
    {
        void HandleReplayButtonPressed();
        void HandleCloseButtonPressed();
        void PresentHeader(ViewManager viewManager);
    }

    public struct TournamentSummaryViewConfig
    {
        public ITournamentSummaryViewDelegate Delegate;
        public ITournamentSummaryViewDataSource DataSource;
    }
}
