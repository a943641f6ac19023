/*
 * Camera state used while an item is dragged: a touch near a screen edge scrolls the camera toward
 * that edge. UpdateTouchPosition turns the touch into a per-step movement vector.
 * OnFixedUpdateState applies that vector through the camera controller's starting state once the
 * touch has stayed in the edge zone for scrollEdgeDelay. The starting state's own fixed update
 * runs on every step as well, so its normal motion continues during the drag.
 */
using UnityEngine;

namespace Belsavel
{
    namespace CameraTools
    {
        public class CameraStateDragItem : CameraStateBehaviour
        {
            [HideInInspector]
            private Camera _attachedCamera;
            private Vector2 _lastTouchPosition;
            private Vector3 _lastMovementVector = Vector3.zero;
            private CameraStateBehaviour _freeMotion;
            
            private float _scrollEdgeTime;
            
            [Range(0.001f, 1f)]
            public float edgeMovementMagnitude = 0.06f;
            
            [Range(0.001f, 1f)]
            public float scrollEdgeRatio = 0.15f;
            
            [Range(0.001f, 1f)]
            public float scrollEdgeDelay = 0.3f;

            void Awake()
            {
                _attachedCamera = gameObject.GetComponent<Camera>();
                // The CameraController must be on this same GameObject. Its starting state is
                // cached here as the state that actually moves the camera.
                _freeMotion = _attachedCamera.GetComponent<CameraController>().GetStartingState();
            }
            
            public override CameraState GetStateID ()
            {
                return CameraState.DragScroll;
            }
            
            public override void OnEnterState ()
            {
                _scrollEdgeTime = 0;
                
            }
            
            public override void OnExitState ()
            {
                
            }
            
            public override void UpdateTouchPosition(Vector2 touchPosition)
            {
                // An unchanged touch keeps the previous vector, so edge scrolling continues while
                // the finger holds still.
                if (touchPosition == _lastTouchPosition)
                {
                    return;
                }

                _lastTouchPosition = touchPosition;
                // The band width comes from screen width for both axes: a width of 1000 with a
                // ratio of 0.15 gives a 150 px band on every side, including the top and bottom.
                var edgeDistance = scrollEdgeRatio * Screen.width;
                var leftEdgeBound = edgeDistance;
                var rightEdgeBound = Screen.width - leftEdgeBound;
                var topEdgeBound = edgeDistance;
                var bottomEdgeBound = Screen.height - topEdgeBound;

                // reset to do a new calculation based on this touch position
                _lastMovementVector = Vector3.zero;

                // max edgeDistance represents the minimum of (2 * edge movement magnitude) as edgeDistance
                if (touchPosition.x < leftEdgeBound)
                {
                    // Speed grows with depth into the band. A touch at x 50 is 100 px in, and
                    // times 0.06 that gives a magnitude of 6, applied along the camera's left and
                    // scaled by Time.deltaTime.
                    var distanceIntoEdge = Mathf.Max(0, leftEdgeBound - touchPosition.x);
                    var individualMagnitude = distanceIntoEdge * edgeMovementMagnitude;
                    _lastMovementVector += -_attachedCamera.transform.right * Time.deltaTime * individualMagnitude;
                }

                if (touchPosition.x > rightEdgeBound)
                {
                    var distanceIntoEdge = Mathf.Max(0, touchPosition.x - rightEdgeBound);
                    var individualMagnitude = distanceIntoEdge * edgeMovementMagnitude;
                    _lastMovementVector += _attachedCamera.transform.right * Time.deltaTime * individualMagnitude;
                }

                if (touchPosition.y < topEdgeBound)
                {
                    var distanceIntoEdge = Mathf.Max(0, topEdgeBound - touchPosition.y);
                    var individualMagnitude = distanceIntoEdge * edgeMovementMagnitude;
                    // Vertical scrolling uses the fixed world diagonal of forward plus right, not
                    // a camera axis.
                    _lastMovementVector += (-Vector3.forward - Vector3.right) * Time.deltaTime * individualMagnitude;
                }

                if (touchPosition.y > bottomEdgeBound)
                {
                    var distanceIntoEdge = Mathf.Max(0, touchPosition.y - bottomEdgeBound);
                    var individualMagnitude = distanceIntoEdge * edgeMovementMagnitude;
                    _lastMovementVector += (Vector3.forward + Vector3.right) * Time.deltaTime * individualMagnitude;
                }
            }
            
            public override void OnFixedUpdateState()
            {
                _freeMotion.OnFixedUpdateState();
                
                // Leaving the edge band resets the delay, so each new approach to an edge waits
                // again.
                if (_lastMovementVector == Vector3.zero)
                {
                    _scrollEdgeTime = 0;
                    return;
                }

                // If each step adds 0.02, a scrollEdgeDelay of 0.3 lets about 15 steps pass before
                // motion starts.
                if (_scrollEdgeTime < scrollEdgeDelay)
                {
                    _scrollEdgeTime += Time.deltaTime;
                    return;
                }
                _freeMotion.MoveCameraTarget(_lastMovementVector);
            }
        }
    }
}
