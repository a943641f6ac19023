/*
 * Relays only root-motion move events, tagged StateMove, to the nearest
 * AnimatorStateMachineAdapter on the animator's object or its parents.
 */
using UnityEngine;

namespace Belsavel.UI
{
    public class StateMoveEventRelayStateMachineBehaviour : EventRelayStateMachineBehaviour, IStateMachineMoveEventRelay
	{
        public override void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            RelayEvent(animator, stateInfo, layerIndex, AnimatorStateEventBitmask.StateMove);
        }
    }
}
