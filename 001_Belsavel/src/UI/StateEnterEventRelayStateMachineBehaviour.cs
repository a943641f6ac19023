/*
 * Relays only state enter events, tagged StateEnter, to the nearest AnimatorStateMachineAdapter on
 * the animator's object or its parents.
 */
using UnityEngine;

namespace Belsavel.UI
{
    public class StateEnterEventRelayStateMachineBehaviour : EventRelayStateMachineBehaviour, IStateMachineEnterEventRelay
	{
        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            RelayEvent(animator, stateInfo, layerIndex, AnimatorStateEventBitmask.StateEnter);
        }
    }
}
