/*
 * A tutorial step with an id, a delay and a checkpoint flag, enter, update and exit hooks, and its
 * own actions.
 */
namespace Belsavel.Tutorials
{
    public interface ITutorialStep
    {
        int     StepId { get; }
        float   Delay { get; }
        bool    IsCheckpoint { get; }

        bool    IsFinished();

        void    OnStepEnter();
        void    OnUpdate( );
        void    OnStepExit();

        void    AddAction(ITutorialAction action);
    }
}
