/*
 * Receives tutorial start, step progress, completion and skip notifications; unlike the tutorial's
 * own events, there is no cancellation callback.
 */
using Belsavel.Core.ChangeEvents;

namespace Belsavel.Tutorials
{
    public interface ITutorialChangeEventController
    {
        void OnTutorialStart(ITutorial tutorial);
        void OnTutorialProgressUpdate(ITutorial tutorial, ITutorialStep tutorialStep);
        void OnTutorialComplete(ITutorial tutorial);
        void OnTutorialSkip(ITutorial tutorial);
    }
}
