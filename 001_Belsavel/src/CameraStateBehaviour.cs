/*
 * Abstract base for the camera's states. Each subclass reports its identity through GetStateID,
 * which StateID forwards to, and implements the enter, exit and fixed-update hooks. The move,
 * touch, zoom and end-of-movement hooks do nothing by default, so a state overrides only the input
 * it reacts to.
 */
using UnityEngine;

namespace Belsavel
{
    namespace CameraTools
    {
        public abstract class CameraStateBehaviour : MonoBehaviour
        {
            public enum CameraState
            {
                /// <summary>
                /// PlaneLocomotion is 0 and the rest follow in order, so inserting a member
                /// renumbers every member after it.
                /// </summary>
                PlaneLocomotion = 0,
                AnimateToPosition,
                CenterPosition,
                DragScroll,
                FocusZoom,
                PlayAnimation
            }
            
            public CameraState StateID {
                get {
                    return GetStateID();
                }
            }
            
            public abstract CameraState GetStateID ();
            public abstract void OnEnterState ();
            public abstract void OnExitState ();
            public abstract void OnFixedUpdateState ();
            
            public virtual void MoveCameraTarget(Vector3 deltaMovementVector)
            {
                
            }
            
            public virtual void UpdateTouchPosition(Vector2 touchPosition)
            {
                
            }

            public virtual void ZoomCameraTarget(float deltaMagnitudeDiff, Vector2 zoomCenter, Touch[] touches = null)
            {

            }

            public virtual void HandleEndMovment()
            {
                
            }
        }
    }
}
