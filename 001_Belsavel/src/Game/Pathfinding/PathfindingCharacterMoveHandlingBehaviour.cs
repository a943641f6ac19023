/*
 * Carries out pathfinding commands on a Unity object one at a time. A move command sets its walk
 * trigger and tweens the transform by its DirectionVector scaled to grid cells, an animation
 * command sets its trigger and waits for that animator state to exit, and a command with no
 * direction completes at once. On completion the current command is cleared before its callback
 * runs, which lets CanExecuteCommand accept the controller's next dispatch. Pausing blocks new
 * commands, resuming tweens the transform by a cell offset, and destruction silences any pending
 * callback.
 */
using UnityEngine;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Game;

namespace Belsavel.Game.Pathfinding
{
    public class PathfindingCharacterMoveHandlingBehaviour : MonoBehaviour, IPathfindingCharacterMoveHandler
    {
        /// <summary>
        /// Cell spacing used when no grid settings are assigned; otherwise Awake uses cell size
        /// plus spacing on each axis.
        /// </summary>
        const float kDefaultXDistancePerCell = 1.08f;
        const float kDefaultYDistancePerCell = 1.05f;

        [SerializeField]
        TweenController _tweenController;
        [SerializeField]
        TweenTranslationPoints _tweenTranslation;
        [SerializeField]
        Animator _animator;
        [SerializeField]
        AnimatorStateMachineAdapter _adapter;
        [SerializeField]
        QuadGridLayoutGroupSettings _quadGridLayoutGroupSettings;

        IPathfindingCharacterCommand _currentCommand;
        IntVector2 _currentOffset;
        bool _isPaused;

        private AnimatorWrapper _animatorWrapper;

        private AnimatorWrapper Animator
        {
            get
            {
                if (_animatorWrapper == null)
                {
                    _animatorWrapper = new AnimatorWrapper();
                    _animatorWrapper.SetAnimator(_animator);
                }

                return _animatorWrapper;
            }
        }

        public bool IsProcessingCommand
        {
            get
            {
                return _currentCommand != null;
            }
        }

        public bool CanExecuteCommand
        {
            get
            {
                // A playing tween, including the one ResumeMovement starts, blocks new commands
                // just as a running command does.
                if (_tweenController.IsPlaying)
                    return false;
                if (_isPaused)
                    return false;
                return !IsProcessingCommand;
            }
        }

        public IntVector2 StartPosition { get; set; }

        Vector2 _distancePerCell;

        void Awake()
        {
            if (_quadGridLayoutGroupSettings == null)
                _distancePerCell = new Vector2(kDefaultXDistancePerCell, kDefaultYDistancePerCell);
            else
                _distancePerCell = new Vector2(
                    _quadGridLayoutGroupSettings.CellSize.x + _quadGridLayoutGroupSettings.Spacing.x,
                    _quadGridLayoutGroupSettings.CellSize.y + _quadGridLayoutGroupSettings.Spacing.y
                    );
        }

        void OnDestroy()
        {
            // Swapping in a no-op means a completion arriving after destruction raises none of the
            // controller's events.
            if(_currentCommand != null)
                _currentCommand.CommandCompleteCallback = _ => {};
        }

        public void ExecuteCommand(IPathfindingCharacterCommand command)
        {
            // Unity reports a destroyed object as equal to null, so a command sent after
            // destruction completes at once without animating.
            if (this == null)
            {
                command.CommandCompleteCallback(command);
                return;
            }

            ResetParameters();

            // The offset is measured in cells from StartPosition to this command's target, and the
            // resume tween uses it. It is set first, so a command that completes at once and starts
            // the next one leaves the next one's offset.
            _currentOffset = command.Target - StartPosition;
            if (command.IsAnimationCommand)
            {
                HandleCommandAnimation(command);
            }
            else
            {
                HandleCommandMovement(command);
            }
        }

        public IntVector2 PauseMovement()
        {
            if (_currentCommand != null)
            {
                // as we cannot stop tween animations, we proceed with completing the previous cell, if any
                if(_currentCommand.IsAnimationCommand)
                {
                    // if we are in an animationstate, we go back *through* from exit animation, otherwise the
                    // animation is not progressed after resume
                    var command = _currentCommand;
                    // The saved callback runs after the no-op is installed, so when the state exit
                    // arrives later HandleCommandAnimationEnded calls the no-op and the command
                    // completes only once; movement commands are left to finish their tween.
                    var callback = command.CommandCompleteCallback;
                    _currentCommand.CommandCompleteCallback = _ => { };
                    callback(command);
                }
            }
            
            _isPaused = true;
            return _currentOffset;
        }

        public void ResumeMovement(IntVector2 offset)
        {
            SetOffset(offset);
            _isPaused = false;

        }

        private void SetOffset(IntVector2 offset)
        {
            ResetParameters();

            _tweenTranslation.TranslationCurve = AnimationCurve.Linear(0, 0, 0, 1);
            _tweenTranslation.StartLocalPosition = transform.localPosition;

            // The offset is added to the current local position, so a full offset from
            // StartPosition lands on the right cell only if the transform sits at the start cell's
            // place when this runs.
            _tweenTranslation.TargetLocalPosition = new Vector3(
                transform.localPosition.x + (offset.x * _distancePerCell.x),
                transform.localPosition.y - (offset.y * _distancePerCell.y),
                transform.localPosition.z
            );

            // No completion callback is given; the end of this tween is seen only through
            // IsPlaying in CanExecuteCommand.
            _tweenController.PlayOneShot(null);
            _currentOffset = offset;
        }

        void HandleCommandMovement(IPathfindingCharacterCommand command)
        {
            _currentCommand = command;

            // Relay commands and a move holding only its start point have zero direction and
            // complete here, inside ExecuteCommand.
            if (command.DirectionVector == IntVector2.Zero)
            {
                HandleCommandMovementEnded();
                return;
            }

            string animationName = command.Animation.GetStateName();
            Animator.SetTrigger(animationName);

            // Example: DirectionVector (0,2) sets the WalkingDown trigger, a linear curve from 0
            // to NumTiles 2, and with default spacing a target 2.1 units below the current y.
            _tweenTranslation.TranslationCurve = AnimationCurve.Linear(0, 0, command.NumTiles, command.NumTiles);
            _tweenTranslation.StartLocalPosition = transform.localPosition;

            _tweenTranslation.TargetLocalPosition = new Vector3(
                transform.localPosition.x + (command.DirectionVector.x * _distancePerCell.x), 
                transform.localPosition.y - (command.DirectionVector.y * _distancePerCell.y), 
                transform.localPosition.z
            );

            _tweenController.PlayOneShot(HandleCommandMovementEnded);
        }

        void HandleCommandMovementEnded()
        {
            ResetParameters();

            var callback = _currentCommand.CommandCompleteCallback;
            var currentCommand = _currentCommand;
            // _currentCommand is cleared before the callback, so CanExecuteCommand is true for
            // anything the callback sets off and a command started from it is not wiped.
            _currentCommand = null;
            callback(currentCommand);
        }

        void HandleCommandAnimation(IPathfindingCharacterCommand command)
        {
            var state = command.Animation.GetStateName();
            _currentCommand = command;

            // The exit callback is registered before the trigger so this state's exit is not
            // missed; it matches the state by short name.
            _adapter.AddAnimatorStateCallback(state, AnimatorStateEventBitmask.StateExit, HandleCommandAnimationEnded, HashType.ShortName);
            Animator.SetTrigger(state);
        }

        void HandleCommandAnimationEnded()
        {
            // Reads the state from _currentCommand, which PauseMovement leaves set, so the
            // callback is removed and fires once per command.
            var state = _currentCommand.Animation.GetStateName();
            _adapter.RemoveAnimatorStateCallback(state, AnimatorStateEventBitmask.StateExit, HandleCommandAnimationEnded, HashType.ShortName);

            var callback = _currentCommand.CommandCompleteCallback;
            var currentCommand = _currentCommand;
            _currentCommand = null;
            callback(currentCommand);
        }

        /// <summary>
        /// Sets the four walk parameters to false by name; runs before every command, on each
        /// resume and when a move ends.
        /// </summary>
        void ResetParameters()
        {
            Animator.SetBool(PathfindingCharacterAnimation.WalkDown.GetParameterName(), false);
            Animator.SetBool(PathfindingCharacterAnimation.WalkUp.GetParameterName(), false);
            Animator.SetBool(PathfindingCharacterAnimation.WalkLeft.GetParameterName(), false);
            Animator.SetBool(PathfindingCharacterAnimation.WalkRight.GetParameterName(), false);
        }
    }
}
