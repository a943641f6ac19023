/*
 * Name entry handlers: a Facebook tap, and name submission with a string callback used on failure.
 */
namespace Belsavel.Game.Tournament
{
    using System;

    public interface ITournamentEnterNameViewDelegate
    {
        void HandleFacebookTapped();
        void HandleSubmitName(string nameEntered, Action<string> failCallback);
    }
}
