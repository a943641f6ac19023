/*
 * Relays only state enter and exit events to the nearest AnimatorStateMachineAdapter, tagged
 * StateEnter or StateExit, so callbacks registered for IK, move or update never fire from this
 * behaviour.
 */
using UnityEngine;

namespace Belsavel.UI
{
    public class StateEnterAndExitEventRelayStateMachineBehaviour : EventRelayStateMachineBehaviour, IStateMachineEnterEventRelay, IStateMachineExitEventRelay
	{
        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            RelayEvent(animator, stateInfo, layerIndex, AnimatorStateEventBitmask.StateEnter);
        }

        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            RelayEvent(animator, stateInfo, layerIndex, AnimatorStateEventBitmask.StateExit);
        }
    }
}
