/*
 * Camera state that tweens the camera object to a new position, optionally rotating it as well,
 * using TweenController, TweenTranslationPoints and TweenRotation components on the same
 * GameObject. OnEnterState must run before any play call. It fetches or adds those components and
 * parks both tweens at the current transform, so enabling the controller moves nothing. A play
 * call sets the duration and curves, stores an optional completion callback and starts a one-shot
 * run; HandleAnimationEnded delivers that callback and then clears it.
 */
using System;
using UnityEngine;

using Belsavel.UI;
using Belsavel.Core;

namespace Belsavel
{
    namespace CameraTools
    {
        public class CameraStateAnimateTo : CameraStateBehaviour
        {
            #region Inspector
            public AnimationCurve TranslationCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
            public AnimationCurve RotationCurve = AnimationCurve.Linear(0f,0f,1f, 1f);

            /// <summary>
            /// Copied into TweenController.DurationInSeconds on each play; the range keeps it above
            /// zero.
            /// </summary>
            [Range(0.001f, 10)]
            public float AnimationDuration = 1;

            #endregion
            public delegate void OnAnimationComplete();

            /// <summary>
            /// The position and Euler rotation captured on entering the state; nothing here changes
            /// them afterwards.
            /// </summary>
            private Vector3 _cameraCachePosition;
            private Vector3 _cameraCacheRotation;
            public Vector3 CameraCachePosition {
                get {
                    return _cameraCachePosition;
                }
            }

            public Vector3 CameraCacheRotation
            {
                get
                {
                    return _cameraCacheRotation;
                }
            }
            
            private TweenController _cachedController;
            private TweenTranslationPoints _cachedTranslations;
            private TweenRotation _cachedRotation;
            
            public bool HasReachedDestination {
                get {
                    // Reads the controller's clip time, so OnEnterState must already have created
                    // the controller. A value of 1 or more means the run has finished.
                    return 1f <= _cachedController.ClipTime;
                }
            }
            
            public override CameraState GetStateID ()
            {
                return CameraState.AnimateToPosition;
            }
            /// <summary>
            /// Only one pending callback is held. Starting a new play before the previous one ends
            /// replaces it, and the earlier callback is never called.
            /// </summary>
            private OnAnimationComplete _callback;

            
            public override void OnEnterState ()
            {
                _cachedController = gameObject.GetOrAddComponent<TweenController>();
                _cachedTranslations = gameObject.GetOrAddComponent<TweenTranslationPoints>();
                _cachedRotation = gameObject.GetOrAddComponent<TweenRotation>();
                _cachedRotation.IsDisabled = false;

                _cachedTranslations.StartLocalPosition = transform.position;
                _cachedTranslations.TargetLocalPosition = transform.position;
                _cachedRotation.StartRotation = transform.localRotation.eulerAngles;
                _cachedRotation.TargetRotation = transform.localRotation.eulerAngles;
                _cameraCachePosition = transform.position;
                _cameraCacheRotation = transform.localRotation.eulerAngles;
                
                _cachedController.enabled = true;
            }
            
            public override void OnExitState ()
            {
                _cachedRotation.IsDisabled = true;
                _cachedController.enabled = false;
            }
            
            public override void OnFixedUpdateState ()
            {
            }
            
            #region public interface
            public void PlayAnimationToPosition (Vector3 startingPos, Vector3 targetPos)
            {
                PlayAnimationToPosition (startingPos, targetPos, null);
            }

            public void PlayAnimationToPosition (Vector3 startingPos, Vector3 targetPos, OnAnimationComplete callback)
            {
                _cachedController.DurationInSeconds = AnimationDuration;
                // Position-only playback leaves the rotation tween's start and target as last set,
                // either by OnEnterState or by the previous rotation play.
                _cachedTranslations.TranslationCurve = TranslationCurve;
                
                _cachedTranslations.StartLocalPosition = startingPos;
                _cachedTranslations.TargetLocalPosition = targetPos;                
                _callback = callback;
                // HandleAnimationEnded is passed for both callback slots. Because it clears
                // _callback after calling it, the user callback runs at most once per play.
                _cachedController.PlayOneShot(HandleAnimationEnded, HandleAnimationEnded);
            }
            
            private void HandleAnimationEnded()
            {
                if (_callback != null )
                {
                    _callback();
                    _callback = null;
                }
            }
            
            public void PlayAnimationToPositionAndRotation (Vector3 startPos, Vector3 targetPos, Vector3 startRot, Vector3 targetRot)
            {
                PlayAnimationToPositionAndRotation (startPos, targetPos, startRot, targetRot, null);
            }

            public void PlayAnimationToPositionAndRotation (Vector3 startPos, Vector3 targetPos, Vector3 startRot, Vector3 targetRot, OnAnimationComplete callback)
            {
                // Rotation values are set before delegating, because PlayAnimationToPosition
                // starts the tween right away.
                _cachedRotation.RotationCurve = RotationCurve;
                _cachedRotation.StartRotation = startRot;
                _cachedRotation.TargetRotation = targetRot;
                PlayAnimationToPosition (startPos, targetPos, callback);
            }
            
            #endregion
        }
    }
}
