using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// Base class for Behaviours that handle specific events of an AnimatorStateMachine.
    /// <see cref="AnimatorStateMachineAdapter"/>
    /// </summary>
	public class EventRelayStateMachineBehaviour : StateMachineBehaviour, IStateMachineEventRelay
	{
        /// <summary>
        /// Searches the animator object and its parents, so the adapter may sit above the Animator.
        /// </summary>
        public void RelayEvent(Animator animator, AnimatorStateInfo stateInfo, int layerIndex, AnimatorStateEventBitmask eventMask)
        {
            var animatorPassthroughComponent = animator.GetComponentInParent<AnimatorStateMachineAdapter>();
            // With no adapter found the event is silently dropped.
            if (animatorPassthroughComponent != null)
            {
                animatorPassthroughComponent.OnAnimatorStateEvent(stateInfo, layerIndex, eventMask);
            }
        }
    }
}
