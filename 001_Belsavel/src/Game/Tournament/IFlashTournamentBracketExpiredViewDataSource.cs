/*
 * Contracts for the bracket expired view: its body text, and play-now and close handlers on the
 * delegate.
 */
namespace Belsavel.Game.Tournament
{
    public interface IFlashTournamentBracketExpiredViewDataSource
    {
        string Body { get; }
    }

    public interface IFlashTournamentBracketExpiredViewDelegate
    {
        void HandlePlayNowPressed();
        void HandleCloseButtonPressed();
    }
}
