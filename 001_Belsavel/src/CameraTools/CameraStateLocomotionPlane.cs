/*
 * Moves the camera toward a target position that pan and zoom input shift, with boundaries tracked
 * through trigger events rather than queries. OnTriggerExit stores the collider that was left, and
 * OnTriggerEnter clears it; whichever event came last decides whether the camera counts as out of
 * bounds. While the camera is out and the user is still moving it, the target is pulled back
 * toward ClosestPointOnObjectOrientedBoundsWithFixedY of that collider, with more pull the farther
 * past the edge it is. HandleEndMovment then snaps the target to that point so the camera
 * rebounds.
 */
using UnityEngine;
using System;
using Belsavel.Core;

namespace Belsavel.CameraTools
{
    #region CameraPlaneLocomotion Implementation
    [RequireComponent(typeof(Camera))]
    public class CameraStateLocomotionPlane : CameraStateBehaviour
    {
        [Range(0.001f, 1.0f)] public float panFollowMultiplier = 1.0f;
        [Range(0.001f, 1.0f)] public float zoomMulitplier = 1.0f;
        [Range(0.001f, 1.0f)] public float edgeSlowdownModifier = 0.9f;
        [Range(0.001f, 1.0f)] public float edgeReboundSpeed = 0.9f;

        [HideInInspector]
        private Camera attachedCamera;

        private Vector3 _cameraTargetPosition;
        private Collider _exitedCollider;
        private bool _cameraExternallyMoved;

        private void Start()
        {
            attachedCamera = gameObject.GetComponent<Camera>();
            _cameraTargetPosition = attachedCamera.transform.position;
        }

        #region LocomotionState Implementation
        public override CameraState GetStateID()
        {
            return CameraState.PlaneLocomotion;
        }

        public override void OnEnterState()
        {
            return;
        }

        public override void OnExitState()
        {
            return;
        }

        public override void OnFixedUpdateState()
        {
            if(CameraOutOfBounds)
            {
                if(_cameraExternallyMoved)
                {
                    // Find a direction vector from the closest point on the bounds to the target 
                    Vector3 closestPoint = _exitedCollider.ClosestPointOnObjectOrientedBoundsWithFixedY(_cameraTargetPosition);
                    // The target itself is never changed here, so the resistance is recomputed
                    // each step from the raw target.
                    Vector3 closestPointDirection = _cameraTargetPosition - closestPoint;

                    // Calculate a modifier to drag the scroll against the edge
                    float modifier = 1.0f - (1.0f/(Mathf.Pow(edgeSlowdownModifier, -closestPointDirection.magnitude)));
                    // The modifier equals 1 - edgeSlowdownModifier^d. With 0.9 it is 0.1 at d=1
                    // and about 0.65 at d=10, and it is capped so the target never collapses fully
                    // onto the edge.
                    modifier = Mathf.Min(0.999f, modifier);

                    // Reduce the distance from the closest point linearly
                    Vector3 correctedTargetPosition = _cameraTargetPosition - (closestPointDirection*modifier);
                    
                    //Actual position is the interpolation using the pan follow multiplier as "t" the actual position is the camera with the delta from current to target position applied
                    Vector3 positionDelta = correctedTargetPosition - transform.position;
                    // With the default panFollowMultiplier of 1, the camera reaches the corrected
                    // target in a single step.
                    transform.position += (positionDelta * panFollowMultiplier);
                }
                else
                {
                    //Deltas from current to target scaled by the edge rebound speed as t
                    Vector3 positionDelta = _cameraTargetPosition - transform.position;
                    // No input is active, so the camera eases toward a target that
                    // HandleEndMovment already placed on the bounds.
                    transform.position += (positionDelta * edgeReboundSpeed);
                }
            }
            else
            {
                Vector3 positionDelta = _cameraTargetPosition - transform.position;
                transform.position += (positionDelta * panFollowMultiplier);
            }
        }

        public override void MoveCameraTarget(Vector3 deltaMovementVector)
        {
            _cameraTargetPosition = _cameraTargetPosition + deltaMovementVector;
            _cameraExternallyMoved = true;
        }

        #region Pinch Zoom

        public override void ZoomCameraTarget(float deltaMagnitudeDiff, Vector2 zoomCenter, Touch[] touches = null)
        {
            // A positive diff moves the target backward along forward. For example, multiplier 1
            // and diff 2 put it 2 units behind.
            _cameraTargetPosition = _cameraTargetPosition - (attachedCamera.transform.forward*zoomMulitplier*deltaMagnitudeDiff);
            _cameraExternallyMoved = true;
        }

        #endregion
        #endregion

        public override void HandleEndMovment()
        {
            if(CameraOutOfBounds)
            {
                // Uses the camera's current position rather than the target, so the rebound starts
                // from where the camera actually is.
                _cameraTargetPosition = _exitedCollider.ClosestPointOnObjectOrientedBoundsWithFixedY(transform.position);
            }
            _cameraExternallyMoved = false;
        }

        #region Boundary Detection

        private bool CameraOutOfBounds
        {
            get { return _exitedCollider != null; }
        }
        
        void OnTriggerEnter(Collider Collider)
        {
            // Any entered trigger clears the state, no matter which collider was exited.
            _exitedCollider = null;
        }

        void OnTriggerExit(Collider collider)
        {
            _exitedCollider = collider;
        }
        #endregion
    } 
}

#endregion
