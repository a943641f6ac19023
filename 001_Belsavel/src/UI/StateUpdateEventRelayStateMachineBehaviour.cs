/*
 * Relays per-frame state update events, tagged StateUpdate, to the nearest
 * AnimatorStateMachineAdapter on the animator's object or its parents.
 */
using UnityEngine;

namespace Belsavel.UI
{
    public class StateUpdateEventRelayStateMachineBehaviour : EventRelayStateMachineBehaviour, IStateMachineUpdateEventRelay
	{
        public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            RelayEvent(animator, stateInfo, layerIndex, AnimatorStateEventBitmask.StateUpdate);
        }
    }
}
