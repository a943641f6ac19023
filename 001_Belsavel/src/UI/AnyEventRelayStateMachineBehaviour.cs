/*
 * Forwards all five state machine callbacks (enter, exit, IK, move and update) to the nearest
 * AnimatorStateMachineAdapter on the animator's object or its parents. Each event is tagged with
 * its matching bitmask value, so callbacks registered for that event kind can fire.
 */
using UnityEngine;

namespace Belsavel.UI
{
	public class AnyEventRelayStateMachineBehaviour : EventRelayStateMachineBehaviour, 
        IStateMachineEnterEventRelay,
        IStateMachineExitEventRelay,
        IStateMachineIKEventRelay,
        IStateMachineMoveEventRelay,
        IStateMachineUpdateEventRelay
	{

        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            RelayEvent(animator, stateInfo, layerIndex, AnimatorStateEventBitmask.StateEnter);
        }

        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            RelayEvent(animator, stateInfo, layerIndex, AnimatorStateEventBitmask.StateExit);
        }

        public override void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            RelayEvent(animator, stateInfo, layerIndex, AnimatorStateEventBitmask.StateIK);
        }

        public override void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            RelayEvent(animator, stateInfo, layerIndex, AnimatorStateEventBitmask.StateMove);
        }

        /// <summary>
        /// OnStateUpdate runs every frame while the state is active, so callbacks registered for
        /// StateUpdate fire repeatedly, not once.
        /// </summary>
        public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            RelayEvent(animator, stateInfo, layerIndex, AnimatorStateEventBitmask.StateUpdate);
        }
    }
}
