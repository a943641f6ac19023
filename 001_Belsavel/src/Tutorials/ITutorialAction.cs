/*
 * A tutorial action loaded from a message, with start and end hooks, a delay in milliseconds, and
 * exit and loading checks.
 */
using UnityEngine;

namespace Belsavel.Tutorials
{
    public interface ITutorialAction
    {
        bool    RevertsOnEnded { get; }
        int     DelayMs { get;}

        void    LoadFromMessage(TutorialActionMessage message);
        void    OnActionStarted();
        void    OnActionEnded();

        bool    IsExitConditionMet();
        bool    IsFinishedLoading();
    }
}
