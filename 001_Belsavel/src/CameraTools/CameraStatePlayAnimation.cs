/*
 * Runs a one-shot Animator sequence on the camera. Play enables the Animator and clears the done
 * flag; when the "tutorialEntryAnimation" state exits, the adapter callback sets the flag and
 * disables the Animator again. The state hooks do nothing, so callers poll IsDoneAnimating.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.CameraTools
{
    [RequireComponent(typeof(Camera))]
    [RequireComponent(typeof(Animator))]
    public class CameraStatePlayAnimation : CameraStateBehaviour
    {
        [HideInInspector]
        private Animator _animator;
        private bool _doneAnimating;
        private AnimatorStateMachineAdapter _adapter;
        public bool IsDoneAnimating
        {
            get{return _doneAnimating;}
        }

        private void Awake()
        {
            // These guards let values that are already set be kept, and they stop the callback
            // from being registered a second time.
            if(!_animator)
            {
                _animator = gameObject.GetComponent<Animator>();
            }
            if(!_adapter)
            {
                _adapter = gameObject.GetOrAddComponent<AnimatorStateMachineAdapter>();
                _adapter.AddAnimatorStateCallback("tutorialEntryAnimation", AnimatorStateEventBitmask.StateExit, HandleAnimationComplete, HashType.ShortName);
            }
        }

        private void Start()
        {
            
        }

        private void HandleAnimationComplete()
        {
            _doneAnimating = true;
            // Disabling the Animator holds the camera at the animation's last pose until Play runs
            // again.
            _animator.enabled = false;
        }

        public void Play()
        {
            _animator.enabled = true;
            _doneAnimating = false;
        }

        #region Implemented CameraStateBehaviour methods

        public override CameraState GetStateID()
        {
            return CameraState.PlayAnimation;
        }

        public override void OnEnterState()
        {
        }

        public override void OnExitState()
        {
        }

        public override void OnFixedUpdateState()
        {
        }

        #endregion
    }
}
