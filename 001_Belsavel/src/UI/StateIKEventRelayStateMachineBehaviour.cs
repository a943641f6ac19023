/*
 * Relays only IK pass events, tagged StateIK, to the nearest AnimatorStateMachineAdapter on the
 * animator's object or its parents.
 */
using UnityEngine;

namespace Belsavel.UI
{
    public class StateIKEventRelayStateMachineBehaviour : EventRelayStateMachineBehaviour, IStateMachineIKEventRelay
	{
        public override void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            RelayEvent(animator, stateInfo, layerIndex, AnimatorStateEventBitmask.StateIK);
        }
    }
}
