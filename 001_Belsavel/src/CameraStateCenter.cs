/*
 * Camera state that slides the camera so a chosen board point ends up in the middle of the view,
 * then hands control back to a given state. CenterBoardPosition casts a ray through the viewport
 * center and another toward the target. It moves the camera by the difference between the two
 * board hits using a one-shot translation tween. When the tween completes, it switches
 * Camera.main's CameraController to previousState and then calls the optional callback.
 * OnEnterState must run first, since it creates the tween components this method uses.
 */
using UnityEngine;

using Belsavel.UI;
using Belsavel.Core;

namespace Belsavel
{
    namespace CameraTools
    {
        [RequireComponent(typeof(Camera))]
        public class CameraStateCenter : CameraStateBehaviour
        {
            private Camera _attachedCamera;
            private CameraState _previousCameraState;
            
            private TweenController _cachedController;
            private TweenTranslationPoints _cachedTranslations;
            
            #region Inspector
            [SerializeField]
            private CameraInputHandler _cameraInputHandler;
            
            [SerializeField]
            private AnimationCurve _translationCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);

            [Range(0.001f, 10)]
            [SerializeField]
            private float _animationDuration = 0.3f;
            #endregion
            
            #region MonoBehaviours
            void Start ()
            {
                _attachedCamera = gameObject.GetComponent<Camera> ();

                if(_cameraInputHandler == null)
                {
                    return;
                }
            }
            #endregion
            
            public override CameraState GetStateID ()
            {
                return CameraState.CenterPosition;
            }
            
            public override void OnEnterState ()
            {
                _cachedController = this.GetOrAddComponent<TweenController>();
                _cachedTranslations = this.GetOrAddComponent<TweenTranslationPoints>();
                
                _cachedTranslations.StartLocalPosition = transform.position;
                _cachedTranslations.TargetLocalPosition = transform.position;
                
                _cachedController.enabled = true;
            }
            
            public override void OnExitState ()
            {                            
                _cachedController.enabled = false;
            }
            
            public override void OnFixedUpdateState ()
            {
                
            }
            
            #region public interface
            public void CenterBoardPosition(Vector3 targetPositionOnBoard, CameraState previousState, System.Action OnAnimationComplete = null)
            {
                // Viewport point (0.5, 0.5) is the middle of the screen; where its ray hits the
                // board is the point currently centered.
                var rayOriginalPoint = _attachedCamera.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0f));
                Vector3 cameraCenterPoint;
                _cameraInputHandler.Raycast(rayOriginalPoint, out cameraCenterPoint);

                Vector3 targetCurrentPosition = targetPositionOnBoard;

                // A target raised above the board is projected along the view direction onto the
                // board point it visually covers. A target at or near ground level is simply
                // flattened to y = 0.
                if( targetPositionOnBoard.y >= 0.01f)
                {
                    var secondRay = new Ray(targetPositionOnBoard, rayOriginalPoint.direction);
                    _cameraInputHandler.Raycast(secondRay, out targetCurrentPosition);
                }
                else
                {
                    targetCurrentPosition.y = 0;
                }

                // Only translation is applied, so the viewing angle stays the same. For example, a
                // centered hit at (2,0,3) and a target at (5,0,7) give an offset of (3,0,4),
                // moving a camera at (0,10,-5) to (3,10,-1).
                var offset = targetCurrentPosition - cameraCenterPoint;

                var translatedPosition = this.transform.position + offset;
                
                _cachedController.DurationInSeconds = _animationDuration;
                _cachedTranslations.TranslationCurve = _translationCurve;
                _cachedTranslations.StartLocalPosition = transform.position;
                _cachedTranslations.TargetLocalPosition = translatedPosition;
                
                _cachedController.PlayOneShot(()=>
                {
                    // The controller is looked up on Camera.main when the tween completes, so that
                    // camera must carry a CameraController.
                    var controller = Camera.main.GetComponent<CameraController>();
                
                    controller.ChangeState(previousState);
                    if(OnAnimationComplete != null)
                        OnAnimationComplete();
                },
                                              null);
            }
            #endregion
        }

    }
}
