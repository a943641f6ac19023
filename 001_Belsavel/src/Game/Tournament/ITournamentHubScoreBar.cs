/*
 * Handle to a presented score bar: play its animation, refresh it, or dispose it.
 */
namespace Belsavel.Game.Tournament
{
    using System;

    public interface ITournamentHubScoreBar : IDisposable
    {
        void PlayAnimation();
        void Refresh();
    }
}
