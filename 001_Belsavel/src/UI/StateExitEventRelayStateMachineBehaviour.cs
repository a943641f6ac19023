/*
 * Relays only state exit events, tagged StateExit, to the nearest AnimatorStateMachineAdapter on
 * the animator's object or its parents.
 */
using UnityEngine;

namespace Belsavel.UI
{
    public class StateExitEventRelayStateMachineBehaviour : EventRelayStateMachineBehaviour, IStateMachineExitEventRelay
	{
        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            RelayEvent(animator, stateInfo, layerIndex, AnimatorStateEventBitmask.StateExit);
        }
    }
}
