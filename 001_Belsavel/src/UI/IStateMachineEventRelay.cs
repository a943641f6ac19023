/*
 * Relays Unity Animator state machine callbacks. One relay takes any event plus a bitmask saying
 * which. Five single-event interfaces cover enter, exit, IK, move and update, each passing the
 * animator, the state info and the layer index.
 */
using UnityEngine;

namespace Belsavel.UI
{

    /// <summary>
    /// Each value is a distinct power of two, so several events combine with bitwise OR; StateEnter
    /// | StateExit is 3, and StateUpdate at 64 is the highest bit. StateMachineEnter and
    /// StateMachineExit have no single-event interface below.
    /// </summary>
    [System.Flags]
    public enum AnimatorStateEventBitmask
    {
        None = 0,
        StateEnter = 1,
        StateExit = 2,
        StateIK = 4,
        StateMachineEnter = 8,
        StateMachineExit = 16,
        StateMove = 32,
        StateUpdate = 64,
    }

    public interface IStateMachineEventRelay
    {
        void RelayEvent ( Animator animator, AnimatorStateInfo stateInfo, int layerIndex, AnimatorStateEventBitmask eventMask );
    }

    public interface IStateMachineEnterEventRelay
    {
        void OnStateEnter ( Animator animator, AnimatorStateInfo stateInfo, int layerIndex );
    }

    public interface IStateMachineExitEventRelay
    {
        void OnStateExit ( Animator animator, AnimatorStateInfo stateInfo, int layerIndex );
    }

    public interface IStateMachineIKEventRelay
    {
        void OnStateIK ( Animator animator, AnimatorStateInfo stateInfo, int layerIndex );
    }

    public interface IStateMachineMoveEventRelay
    {
        void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex);
    }

    public interface IStateMachineUpdateEventRelay
    {
        void OnStateUpdate ( Animator animator, AnimatorStateInfo stateInfo, int layerIndex );
    }
    
}
