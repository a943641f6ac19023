/*
 * Describes a tutorial with an id, steps and actions that raises events when started, advanced to
 * a step, skipped, cancelled or completed; PlayFromStep reports through its result whether
 * starting at that step worked.
 */
using System;


namespace Belsavel.Tutorials
{
    public interface ITutorial
    {
        event Action<ITutorial> TutorialStarted;
        event Action<ITutorial, ITutorialStep> TutorialAdvancedToStep;
        event Action<ITutorial> TutorialSkipped;
        event Action<ITutorial> TutorialCancelled;
        event Action<ITutorial> TutorialComplete;

        int TutorialId {get;}

        void Play();

        bool PlayFromStep( int stepId );
        
        void Stop();

        void Cancel();

        void AddStep( ITutorialStep step );

        void AddAction( ITutorialAction action );

        bool IsPlaying();
    }
}
