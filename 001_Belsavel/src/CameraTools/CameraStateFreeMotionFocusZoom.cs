using UnityEngine;

namespace Belsavel.CameraTools
{
    /// <summary>
    /// Camera state that zooms along a fixed pitch curve toward a ground target, pans with inertia,
    /// and uses a larger soft boundary and a smaller real one.
    /// </summary>
    [RequireComponent(typeof(Camera))]
    public class CameraStateFreeMotionFocusZoom : CameraStateBehaviour
    {
        #region Editor Fields
        [Range(0.001f, 1.0f)] public float edgeReboundSpeed = 0.9f;

        [Range(0.001f, 1.0f)] public float zoomMultiplier = 1.0f;
        [Range(0.001f, 1.0f)] public float zoomMoveSpeed = 0.3f;

        [Range(0.001f, 1.0f)] public float cameraPanSpeed = 0.5f;
        [Range(0.001f, 1.0f)] public float cameraInertialVelocityDecay = 0.8f;

        [Range(1.0f, 360.0f)]
        public float angleZoomMin = 35;
        [Range(1.0f, 360.0f)]
        public float angleZoomMax = 50;

        public AnimationCurve rotationTranslationCurve = AnimationCurve.EaseInOut(0.0f, 0.0f, 1.0f, 1.0f);

        [Range(0.001f, 1.0f)] public float edgeSlowdownModifier = 0.7f;

        [Range(1.0f, 300.0f)] public float zoomTargetMinDistance = 15.0f;
        [Range(1.0f, 300.0f)] public float zoomTargetMaxDistance = 45.0f;

        [Range(0.0f,10.0f)]
        public float zoomEffectedScrollSpeed;
        
        public bool shouldRecalculateZoomOnStateEnter;

        [HideInInspector]
        private Camera attachedCamera;

        public CameraBoundaryChecker boundaryChecker;

        #endregion

        #region Private / protected field initialization
        private bool _cameraExternallyMoved;
        private bool _zoomInProgress;

        private Vector3 _cameraTargetPosition;
        private float _cameraTargetRotation;

        private Vector3 _zoomTarget = Vector3.zero;
        private Vector3 _correctedTargetPosition;
        private float _zoomLevel;

        private Vector3 _lastPosition;
        private Vector3 _panVelocity = Vector3.zero;

        private bool lastMoveWasPan;
        private int framesSinceLastZoom;

        private const float kMaxZoomDelta = 0.15f;
        private const float kEpsilon = 0.0001f;
        private const float kWorldSpaceZoomCoefficient = 0.02f;
        private const int kFramesBufferForZoomGlide = 5;
        private const float kFramePerSecond = 60.0f;
        #endregion

        #region Cached Values

        /// <summary>
        /// Linear map of zoom level: 0 gives the min distance, 1 the max; e.g. 0.5 with 15..45
        /// gives 30.
        /// </summary>
        private float CameraDistance
        {
            get
            {
                return (_zoomLevel*(zoomTargetMaxDistance - zoomTargetMinDistance)) + zoomTargetMinDistance;
            }
        }

        /// <summary>
        /// Pitch follows the same zoom level through the curve, so distance and angle stay matched.
        /// </summary>
        private float CameraAngle
        {
            get
            {
                var normalizedOffset = rotationTranslationCurve.Evaluate(_zoomLevel);
                return normalizedOffset * (angleZoomMax - angleZoomMin) + angleZoomMin;
            }
        }
        #endregion

        private void Awake()
        {
            attachedCamera = gameObject.GetComponent<Camera>();
        }

        private void Start()
        {
            RecalculateInitialCameraValues();
        }

        #region CameraStateBehaviour Implementation
        public override CameraState GetStateID()
        {
            return CameraState.FocusZoom;
        }

        public override void OnEnterState()
        {
            if(shouldRecalculateZoomOnStateEnter)
            {
                RecalculateInitialCameraValues();
            }
            else
            {
                _cameraTargetPosition = attachedCamera.transform.position;
                _cameraTargetRotation = CameraAngle;
            }

            _zoomInProgress = false;
            _cameraExternallyMoved = false;
            return;
        }

        /// <summary>
        /// Derives _zoomLevel from the current height by computing the camera positions at full and
        /// no zoom for the same ground point and interpolating on y.
        /// </summary>
        private void RecalculateInitialCameraValues()
        {
            _cameraTargetPosition = attachedCamera.transform.position;
            var zoomScreenTarget = new Vector2(0, 0);
            Vector3 initialClosestPlaneIntersection =
                boundaryChecker.GroundPositionFromScreenPoint(zoomScreenTarget);
            initialClosestPlaneIntersection.y = 0.0f;

            // _cameraTargetRotation must be set before each FindTargetCameraPosition call because
            // that method reads it for the pitch.
            _zoomLevel = 1.0f;
            _cameraTargetRotation = CameraAngle;
            var farTarget = FindTargetCameraPosition(zoomTargetMaxDistance,initialClosestPlaneIntersection);

            _zoomLevel = 0.0f;
            _cameraTargetRotation = CameraAngle;
            var closeTarget = FindTargetCameraPosition(zoomTargetMinDistance, initialClosestPlaneIntersection);

            // Example: far y 40, close y 10, current y 25 gives level 0.5. Equal far and close
            // heights would divide by zero.
            _zoomLevel = (_cameraTargetPosition.y -  closeTarget.y)/ (farTarget.y - closeTarget.y);

            _cameraTargetRotation = CameraAngle;
        }

        public override void OnExitState()
        {
            return;
        }


        public override void OnFixedUpdateState()
        {
            // Saved before any movement so GlideCameraMovement can measure this step's
            // displacement.
            _lastPosition = transform.position;

            //Check to see if we are over the larger boundaries
            if (boundaryChecker.IsOutOfHorizontalBoundsLarger(transform.position) && !_zoomInProgress)
            {
                _correctedTargetPosition = boundaryChecker.CalculateCorrectedPositionLarger(_cameraTargetPosition);
                PanAgainstCorrectedTargetPosition();
            }
            //Check to see if we are over the small (real) boundary
            else if (boundaryChecker.IsOutOfHorizontalBoundsSmaller(transform.position) && !_zoomInProgress)
            {
                //Solves the issue where we attempt to Pan beyond the small boundary, and are caught moving between the targetPosition and correctedPosition forever,
                //I.E., this fixes the bounceback
                if (!_cameraExternallyMoved)
                {
                    _correctedTargetPosition = boundaryChecker.CalculateCorrectedPositionSmaller(transform.position);
                    PanAgainstCorrectedTargetPosition();
                }
                else
                {
                    NormalPanMovement();
                }
            }
            //Default movement when we are in the allowed pan zones
            else
            {
                NormalPanMovement();
            }

            var currentAnglesNew = transform.localEulerAngles;
            // The 100 factor times deltaTime makes the rate 1.0 per step at 0.01 seconds, so the
            // easing tracks time instead of step count.
            currentAnglesNew.x += (_cameraTargetRotation - currentAnglesNew.x)*zoomMoveSpeed*Time.deltaTime*100.0f;
            transform.localEulerAngles = currentAnglesNew;
            

            // Glide runs last so it sees the full movement of this step.
            GlideCameraMovement();
        }

        private void NormalPanMovement()
        {
            var delta = _cameraTargetPosition - transform.position;
            _correctedTargetPosition = transform.position;
            // Pans follow at a fixed fraction per step; zoom easing scales with time like the
            // tilt.
            if (lastMoveWasPan)
            {
                transform.position += delta*cameraPanSpeed;
            }
            else
            {
                transform.position += delta*zoomMoveSpeed*Time.deltaTime*100.0f;
            }
        }
        private void PanAgainstCorrectedTargetPosition()
        {
            var delta = _correctedTargetPosition - transform.position;
            // Near the corrected point the camera is placed almost exactly on it, so the rebound
            // ends instead of shrinking forever.
            if (delta.sqrMagnitude < kEpsilon)
            {
                transform.position = _correctedTargetPosition + delta * kEpsilon;
            }
            transform.position += (delta * edgeReboundSpeed);
            _cameraTargetPosition = _correctedTargetPosition;
            // Velocity is cleared so momentum cannot carry the camera back over the edge.
            _panVelocity = Vector3.zero;
        }

        private void GlideCameraMovement()
        {
            if (!_cameraExternallyMoved)
            {
                //Clamp the velocity to zero if below epsilon
                if (_panVelocity.sqrMagnitude < kEpsilon)
                {
                    _panVelocity = Vector3.zero;
                    return;
                }
                //Used to make the glide movement stop overshooting the player's last pinch/drag
                if (lastMoveWasPan)
                {
                    // Momentum moves the target only after a pan; after a zoom the target is the
                    // computed zoom position and must stay put.
                    _cameraTargetPosition = _cameraTargetPosition + _panVelocity;
                }
                // Geometric decay: with 0.8 the velocity drops to about a tenth in ten steps, then
                // the epsilon check stops it.
                _panVelocity = _panVelocity*cameraInertialVelocityDecay;
            }
            else
            {
                // While input is active, velocity is a running average of per-step displacement,
                // so release carries a smoothed speed.
                _panVelocity = ((transform.position - _lastPosition) + _panVelocity)/2.0f;
            }
        }

        public override void HandleEndMovment()
        {
            if (boundaryChecker.IsOutOfHorizontalBoundsSmaller(transform.position))
            {
                _correctedTargetPosition = boundaryChecker.CalculateCorrectedPositionSmaller(transform.position);
                _cameraTargetPosition = _correctedTargetPosition;
            }
            _zoomInProgress = false;
            _cameraExternallyMoved = false;
        }

        public override void MoveCameraTarget(Vector3 deltaMovementVector)
        {
            //Accounts for any zoom level between closely zoomed and zoomed out
            deltaMovementVector += (1.0f - _zoomLevel)*zoomEffectedScrollSpeed*deltaMovementVector;

            _zoomInProgress = false;
            _cameraTargetPosition = _cameraTargetPosition + deltaMovementVector;
            _cameraExternallyMoved = true;
            // A few pan calls must follow a zoom before it counts as a pan, so a pinch's jitter
            // does not start momentum.
            framesSinceLastZoom--;
            if (framesSinceLastZoom <= 0)
            {
                lastMoveWasPan = true;
            }
        }
        #region Pinch Zoom
        public override void ZoomCameraTarget(float deltaMagnitudeDiff, Vector2 zoomCenter, Touch[] touches = null)
        {
            //Recalculate the offset

            float zoomDelta = CalculateZoomDelta(deltaMagnitudeDiff, touches);
            var initialNormalizedZoom = _zoomLevel;
            // Zoom level stays in 0..1, so distance and angle stay between their set limits.
            _zoomLevel = Mathf.Clamp01(_zoomLevel + zoomDelta);
            //Checks to see if our zoom didn't actually change any values, if so, return the zoomlevel to what ever it was before we tried
            if (Mathf.Abs(initialNormalizedZoom - _zoomLevel) < kEpsilon)
            {
                _zoomLevel = initialNormalizedZoom;
                return;
            }

            //Recalculate the point of the zoom, by always center on the center of the screen
            Vector3 zoomCenterGroundPlaneIntersection =
                boundaryChecker.GroundPositionFromScreenPoint(new Vector2(Screen.width / 2, Screen.height / 2));

            //Only recalculate the zoom point, if we didn't start the zoom while the actual zoom was in progress, this stops some erratic behavior where the zoomTarget would drift unexpectedly
            if (!_zoomInProgress)
            {
                _zoomTarget = zoomCenterGroundPlaneIntersection;
            }
            _cameraTargetRotation = CameraAngle;
            _cameraTargetPosition = FindTargetCameraPosition(CameraDistance, _zoomTarget);

            //Simply checks to see if the referenced _cameraTargetPosition will cause us to go over the boundary, if so, adjust the _zoomTarget
            if (boundaryChecker.IsOutOfHorizontalBoundsSmaller(_cameraTargetPosition))
            {
                // The ground target, not the camera, is shifted horizontally so the next zoom step
                // aims at an in-bounds point.
                _correctedTargetPosition = boundaryChecker.CalculateCorrectedPositionSmaller(_cameraTargetPosition);
                Vector3 correctPositionToTargetPositionDifference = _correctedTargetPosition - _cameraTargetPosition;
                correctPositionToTargetPositionDifference.y = 0.0f;
                _zoomTarget += correctPositionToTargetPositionDifference;
            }

            _cameraExternallyMoved = true;
            _zoomInProgress = true;
            lastMoveWasPan = false;
            // Starts the count that MoveCameraTarget must burn down before panning is treated as a
            // pan again.
            framesSinceLastZoom = kFramesBufferForZoomGlide;
        }

        private float CalculateZoomDelta(float screenSizePixelDiff, Touch[] touches)
        {
            // Without touches, the raw difference is scaled and clamped to ±0.15 per call.
            if(touches == null)
            {
                return Mathf.Clamp(zoomMultiplier*screenSizePixelDiff, -kMaxZoomDelta, kMaxZoomDelta);
            }

            //Get the positions of where the touches occur, and where they were
            Touch touch1 = touches[0];
            // At least two touches are required when an array is given.
            Touch touch2 = touches[1];

            Vector2 touch1CurrentPositionScreenSpace = touch1.position;
            Vector2 touch2CurrentPositionScreenSpace = touch2.position;
            Vector2 touch1OldPositionScreenSpace = touch1.position - touch1.deltaPosition;
            Vector2 touch2OldPositionScreenSpace = touch2.position - touch2.deltaPosition;

            //Calculates the 2D distance using the ground plane collided coordinates from where the touches started and ended
            Vector3 touch1CurrentPositionWorldSpace =
                boundaryChecker.GroundPositionFromScreenPoint(touch1CurrentPositionScreenSpace);
            Vector3 touch2CurrentPositionWorldSpace =
                boundaryChecker.GroundPositionFromScreenPoint(touch2CurrentPositionScreenSpace);
            Vector3 touch1OldPositionWorldSpace =
                boundaryChecker.GroundPositionFromScreenPoint(touch1OldPositionScreenSpace);
            Vector3 touch2OldPositionWorldSpace =
                boundaryChecker.GroundPositionFromScreenPoint(touch2OldPositionScreenSpace);

            Vector3 oldFingersDelta = touch1OldPositionWorldSpace - touch2OldPositionWorldSpace;
            var oldMagnitude = oldFingersDelta.magnitude;

            var newMagnitude = (touch1CurrentPositionWorldSpace - touch2CurrentPositionWorldSpace).magnitude;

            // Measured on the ground plane so the zoom speed matches the world distance the
            // fingers cover, independent of height.
            var deltaMagnitudeDiff = oldMagnitude - newMagnitude;

            //Multiply the deltaMagnitudeDiff by 60 by projecting what the distance would be, if we had stayed at 60FPS, this makes the speed equivilent regardless of what the main thread's FPS is
            return Mathf.Clamp(zoomMultiplier * deltaMagnitudeDiff * Time.deltaTime * kFramePerSecond, -kMaxZoomDelta, kMaxZoomDelta);
        }
        #endregion

        /// <summary>
        /// Places the camera distance units back from zoomTarget along the target pitch and the current
        /// yaw.
        /// </summary>
        private Vector3 FindTargetCameraPosition(float distance, Vector3 zoomTarget)
        {
            var xRot = Quaternion.AngleAxis(_cameraTargetRotation, Vector3.right);
            
            // Effectively, now that we have reference to zoomtarget we can calculate the camera's new position using the camera's distance, and pitch from the zoom target as follows
            var oldPitchUnrotatedPos = new Vector3(0, 0, distance);
            var pitchRotatedPos = xRot*oldPitchUnrotatedPos;
            var yAngles = attachedCamera.transform.localEulerAngles.y;
            var yRot = Quaternion.AngleAxis(yAngles, Vector3.up);

            var newCameraPos = yRot*pitchRotatedPos;
            

            var actualCameraPos = zoomTarget - newCameraPos;
            return actualCameraPos;
        }

        /// <summary>
        /// Temporarily moves the camera to measure, then restores it; as a side effect the zoom
        /// level and target rotation stay at the values for the given position.
        /// </summary>
        public float CalculateRotationAtPosition(Vector3 position)
        {
            var realPos = attachedCamera.transform.position;
            attachedCamera.transform.position = position;
            RecalculateInitialCameraValues();
            attachedCamera.transform.position = realPos;
            return _cameraTargetRotation;
        }

        /// <summary>
        /// Returns the position that keeps the screen-center ground point still when the rotation
        /// changes; the camera transform is restored afterwards.
        /// </summary>
        public Vector3 GetUpdatedLookatPosition(Vector3 originalPosition, Vector3 newRotation)
        {
            var realPos = attachedCamera.transform.position;
            attachedCamera.transform.position = originalPosition;
            var previousCenterPoint = boundaryChecker.GroundPositionFromScreenPoint(new Vector2(Screen.width / 2, Screen.height / 2));

            var oldRot = attachedCamera.transform.localEulerAngles;
            attachedCamera.transform.localEulerAngles = newRotation;

            var newCenterPoint = boundaryChecker.GroundPositionFromScreenPoint(new Vector2(Screen.width / 2, Screen.height / 2));

            var delta = newCenterPoint - previousCenterPoint;
            delta.y = 0;
            var newPosition = originalPosition - delta;

            attachedCamera.transform.localEulerAngles = oldRot;
            attachedCamera.transform.position = realPos;
            return newPosition;
        }

        #endregion
    }
}
