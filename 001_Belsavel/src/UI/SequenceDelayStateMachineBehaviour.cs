using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// State machine behaviour that delays the triggering of the Activation trigger until a certain delay.
    /// The dealy is based off the sibling index of the object since the same state machine may be present
    ///  on many sibling objects in a list and needs to be populated accordingly.
    /// </summary>
    public class SequenceDelayStateMachineBehaviour : StateMachineBehaviour {

        /// <summary>
        /// The trigger to activate at the right time.
        /// </summary>
        public string ActivationTriggerName = "SetupComplete";

        /// <summary>
        /// Offset from the beginning triggger time. Useful for when we want to account for some amount of animation time before letting content populate.
        /// </summary>
        public float OffsetTime = 0.1f;

        /// <summary>
        /// Delay time before the content populates. This is multiplied by sibling index to get the right time for each item.
        /// </summary>
        public float DelayTime = 0.1f;

        // Stores the time at which to fire the trigger
        private float _triggerTime = 0.0f;

        /// <summary>
        /// The trigger time is relative to the state start, staggered per sibling. Example: offset
        /// 0.1, delay 0.1, sibling index 3 gives 0.1 + 0.3 = 0.4 seconds.
        /// </summary>
        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            // Grab sibling index
            var siblingIndex = animator.transform.GetSiblingIndex();

            // Calculate trigger time from state start
            var stateStartTime = stateInfo.normalizedTime * stateInfo.length;
            _triggerTime = (stateStartTime + OffsetTime) + (DelayTime * siblingIndex);
        }

        public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            // Calculate the current time from when state started
            var currentStateTime = stateInfo.normalizedTime * stateInfo.length;

            // fire trigger if we have reached its target
            if (currentStateTime > _triggerTime)
            {
                animator.SetTrigger(ActivationTriggerName);
            }
        }
    }
}
