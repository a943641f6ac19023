/*
 * Moves the camera over a ground area in fixed steps, easing its position toward a target that pan
 * and pinch input shift, and tying its pitch to its height above the ground plane. Every boundary
 * query goes through the assigned CameraBoundaryChecker: IsOutOfBounds both tests a position and
 * writes back a clamped one, and that write lands directly in this class's target fields.
 * _cameraExternallyMoved is set by the input methods and cleared by HandleEndMovment. While it is
 * set, an out-of-bounds camera follows the clamped target at cameraMoveSpeed. Once it is cleared,
 * the camera rebounds at edgeReboundSpeed.
 */
using UnityEngine;

namespace Belsavel.CameraTools
{
    [RequireComponent(typeof(Camera))]
    public class CameraStateFreeMotion : CameraStateBehaviour
    {
        #region Editor Fields

        [Range(0.001f, 1.0f)] public float cameraMoveSpeed = 0.3f;
        [Range(0.001f, 1.0f)] public float edgeReboundSpeed = 0.9f;
        [Range(0.001f, 1.0f)] public float zoomMulitplier = 1.0f;
        [Range(20.0f, 50.0f)] public float angleZoomMin = 40;
        [Range(30.0f, 90.0f)] public float angleZoomMax = 80;

        public AnimationCurve angleTranslationCurve = AnimationCurve.Linear(0.0f, 0.0f, 1.0f, 1.0f);

        [HideInInspector] private Camera attachedCamera;

        public CameraBoundaryChecker boundaryChecker;

        private const float SNAPPING_THRESHOLD = 0.01f;

        #endregion

        #region Private / protected field initialization

        private bool _cameraExternallyMoved;
        private Vector3 _cameraTargetPosition;
        private Vector3 _correctedTargetPosition;
        private float _zoomMin;
        private float _zoomMax;

        #endregion

        private void Awake()
        {
            attachedCamera = gameObject.GetComponent<Camera>();
        }

        private void Start()
        {
            _cameraTargetPosition = attachedCamera.transform.position;
            // The zoom range is copied from the checker once. If the checker's Awake has already
            // run, this range has max above min, which keeps the division in CameraAngle from
            // being zero.
            _zoomMin = boundaryChecker.cameraMinHeight;
            _zoomMax = boundaryChecker.cameraMaxHeight;
        }

        #region CameraStateBehaviour Implementation

        public override CameraState GetStateID()
        {
            return CameraState.PlaneLocomotion;
        }

        public override void OnEnterState()
        {
            _cameraTargetPosition = attachedCamera.transform.position;
            _cameraExternallyMoved = false;
        }

        public override void OnExitState()
        {
        }

        public override void OnFixedUpdateState()
        {
            // Tests the actual position, not the target. The corrected position goes into
            // _correctedTargetPosition.
            if(boundaryChecker.IsOutOfBounds(transform.position, out _correctedTargetPosition))
            {
                if(_cameraExternallyMoved)
                {
                    // The target is passed as both input and output. If it is already in bounds,
                    // IsOutOfBounds returns it unchanged; otherwise it is replaced by the clamped
                    // point.
                    boundaryChecker.IsOutOfBounds(_cameraTargetPosition, out _cameraTargetPosition);
                    var distance = _cameraTargetPosition - transform.position;
                    _correctedTargetPosition = _cameraTargetPosition;
                    transform.position += distance * cameraMoveSpeed;
                }
                else
                {
                    var delta = _correctedTargetPosition - transform.position;
                    // A squared distance under 0.01 means the camera is within 0.1 units of the
                    // corrected position.
                    if(delta.sqrMagnitude < SNAPPING_THRESHOLD)
                    {
                        transform.position = _correctedTargetPosition;
                    }
                    transform.position += delta * edgeReboundSpeed;
                    // The target is pinned to the corrected position so that the in-bounds branch
                    // does not pull the camera back out.
                    _cameraTargetPosition = _correctedTargetPosition;
                }
            }
            else
            {
                // Eases a fixed fraction of the remaining gap each step. With cameraMoveSpeed 0.3
                // and a 10-unit gap, the camera moves 3 units and 7 remain.
                var delta = _cameraTargetPosition - transform.position;
                _correctedTargetPosition = transform.position;
                transform.position += delta * cameraMoveSpeed;
            }

            var currentEulerAngles = transform.localEulerAngles;
            // Pitch is recomputed every step from the current height, so panning over uneven
            // bounds and zooming both adjust it.
            currentEulerAngles.x = CameraAngle(boundaryChecker.CameraHeight);
            transform.localEulerAngles = currentEulerAngles;
        }

        public override void MoveCameraTarget(Vector3 deltaMovementVector)
        {
            _cameraTargetPosition += deltaMovementVector;

            _cameraExternallyMoved = true;
        }


        #region Pinch Zoom

        public override void ZoomCameraTarget(float deltaMagnitudeDiff, Vector2 pinchCenter, Touch[] touches = null)
        {
            var pinchCenterGroundPoint = boundaryChecker.GroundPositionFromScreenPoint(pinchCenter);

            // A positive deltaMagnitudeDiff lowers the height. For example, height 20, multiplier
            // 1 and diff 5 give a new height of 15, so the camera is moved 5 units along forward.
            var oldHeight = boundaryChecker.CameraHeight;
            var newHeight = oldHeight - zoomMulitplier * deltaMagnitudeDiff;
            var currentEulerAngles = transform.localEulerAngles;
            var originalPos = transform.position;
            var newPos = transform.position + transform.forward*(oldHeight - newHeight);

            // The transform is changed only temporarily, so the second ground query sees the
            // zoomed view.
            transform.position = newPos;
            transform.localEulerAngles = new Vector3(CameraAngle(newHeight), currentEulerAngles.y, currentEulerAngles.z);

            var newPinchCenterGroundPoint = boundaryChecker.GroundPositionFromScreenPoint(pinchCenter);

            //Only move if we are in legit boundaries
            if(!boundaryChecker.IsOutOfBounds(transform.position, out _cameraTargetPosition))
            {
                // Shifts the target by how far the ground point under the pinch centre moved, so
                // that point stays under the fingers. If the position is out of bounds, the
                // clamped position written by IsOutOfBounds is kept instead.
                var delta = newPinchCenterGroundPoint - pinchCenterGroundPoint;
                _cameraTargetPosition = newPos - delta;
            }

            // Restores the transform. The actual motion happens over later fixed steps as the
            // camera eases toward the target.
            transform.position = originalPos;
            transform.localEulerAngles = currentEulerAngles;
            _cameraExternallyMoved = true;
        }

        #endregion

        #endregion

        public override void HandleEndMovment()
        {
            if(boundaryChecker.IsOutOfBounds(transform.position, out _correctedTargetPosition))
            {
                // Sets the target to the clamped position. With the flag cleared, later steps
                // rebound toward it.
                _cameraTargetPosition = _correctedTargetPosition;
            }
            _cameraExternallyMoved = false;
        }

        /// <summary>
        /// Example: min 10, max 30, height
        /// 20 with a linear curve gives 0.5, so 40..80 maps to 60 degrees.
        /// </summary>
        private float CameraAngle(float cameraHeight)
        {
            // Maps the height to 0..1 across the zoom range before it is shaped by the curve.
            var normalizedCameraHeight = angleTranslationCurve.Evaluate(
                (cameraHeight - _zoomMin) / (_zoomMax - _zoomMin));
            return angleZoomMin + ((angleZoomMax - angleZoomMin) * normalizedCameraHeight);
        }
    }
}
