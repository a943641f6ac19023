using UnityEngine;

namespace Belsavel.CameraTools
{
    /// <summary>
    /// Supplies ground-plane raycasts and two horizontal limits: the child box and a larger box
    /// made from it.
    /// </summary>
    [RequireComponent(typeof(BoxCollider))]
    public class CameraBoundaryChecker : MonoBehaviour
    {
        #region Static Initialization

        private const float kGroundColliderBufferSize = 10;

        #endregion

        #region Cached Variable Initialization

        public Camera attachedCamera;

        [Range(1.0f, 100.0f)]
        public float cameraMaxHeight;
        [Range(1.0f, 100.0f)]
        public float cameraMinHeight;

        private BoxCollider _groundColliderSmaller;
        private BoxCollider _groundColliderLarger;
        private Plane _groundPlane;
        private Vector3 _groundPlaneNormal;

        #endregion

        private void Awake()
        {
            // GetComponentInChildren also finds a BoxCollider on this object, so it must run
            // before AddComponent adds the larger one.
            _groundColliderSmaller = gameObject.GetComponentInChildren<BoxCollider>();
            _groundColliderLarger = gameObject.AddComponent<BoxCollider>();
            _groundColliderLarger.center = _groundColliderSmaller.center;
            _groundColliderLarger.size = _groundColliderSmaller.size;
            // 10 units are added on x and z; y keeps the smaller box's height.
            _groundColliderLarger.size = new Vector3(_groundColliderLarger.size.x + kGroundColliderBufferSize, _groundColliderLarger.size.y, _groundColliderLarger.size.z + kGroundColliderBufferSize);

            //We need this to avoid erratic minHeight/maxHeight behaviors caused by designers
            if(cameraMinHeight >= cameraMaxHeight)
            {
                // Keeps max above min so height ranges and normalizations never divide by zero or
                // invert.
                cameraMaxHeight = cameraMinHeight + 1.0f;
            }
        }

        private void Start()
        {
            // Normal taken from the collider's transform, so a tilted ground box gives a tilted
            // plane.
            _groundPlaneNormal = _groundColliderSmaller.transform.TransformVector(Vector3.up);
            //We need to use the colliders center as a point, since multiple cameras can share the collider, but the colliders have unique positions and center values, using the value guarantees accuracy
            _groundPlane = new Plane(_groundPlaneNormal, _groundColliderSmaller.transform.TransformPoint(_groundColliderSmaller.center));
        }

        #region Game Boundaries

        //Use for two screen spaces
        public Vector3 GroundPositionFromScreenPoint(Vector2 screenPoint)
        {
            Ray groundPlaneRayFromScreenPoint = attachedCamera.ScreenPointToRay(screenPoint);
            float rayLength;
            // If the ray misses or points away, Raycast gives a length of 0 or a negative one, and
            // the point returned is not on the plane ahead of the camera.
            _groundPlane.Raycast(groundPlaneRayFromScreenPoint, out rayLength);
            Vector3 hitpoint = groundPlaneRayFromScreenPoint.GetPoint(rayLength);
            return hitpoint;
        }

        /// <summary>
        /// This gives the number of world units between the camera and the plane intersection [0, infinity)
        /// </summary>
        /// <value>Z</value>
        public float CameraHeight
        {
            get
            {
                // Using the go's forward vector to generate a ray instead of just using the forward vector because fowards angle is not dependent on the game objects position
                Ray cameraRay = new Ray(attachedCamera.transform.position, attachedCamera.transform.forward);
                float rayLength;
                // Same miss rule: a ray parallel to or leaving the plane yields 0 or a negative
                // length.
                _groundPlane.Raycast(cameraRay, out rayLength);

                return rayLength;
            }
        }

        public bool IsOutOfBounds(Vector3 targetPosition, out Vector3 correctedPos)
        {
            //Rays to check against the planes
            Ray cameraRay = new Ray(targetPosition, attachedCamera.transform.forward);
            float rayLength;
            _groundPlane.Raycast(cameraRay, out rayLength);
            Vector3 hitpoint = cameraRay.GetPoint(rayLength);
            float correctedCameraDistance = rayLength;

            bool isOutOfBounds = false;
            //Check if out of bounds
            if(rayLength < cameraMinHeight)
            {
                correctedCameraDistance = cameraMinHeight;
                isOutOfBounds = true;
            }
            else if(rayLength > cameraMaxHeight)
            {
                correctedCameraDistance = cameraMaxHeight;
                isOutOfBounds = true;
            }

            // The hit point and the bounds are both in world space.
            var groundPlaneHitPoint = hitpoint;

            if(!isOutOfBounds)
            {
                isOutOfBounds = !_groundColliderSmaller.bounds.Contains(groundPlaneHitPoint);
            }

            //Set corrected position, and return if out of bounds
            if(isOutOfBounds)
            {
                Vector3 boundsPoint = _groundColliderSmaller.bounds.ClosestPoint(groundPlaneHitPoint);
                Vector3 worldBoundsPoint = boundsPoint;
                // The clamped ground point is stepped back along the current forward by the
                // clamped height.
                correctedPos = worldBoundsPoint - attachedCamera.transform.forward * correctedCameraDistance;
            }
            else
            {
                //No need to correct the position if within bounds, since it is now safe to use any valid valid target position
                correctedPos = targetPosition;
            }

            return isOutOfBounds;
        }

        public bool IsOutOfHorizontalBoundsLarger(Vector3 targetPosition)
        {
            return IsOutOfHorizontalBounds(targetPosition, _groundColliderLarger);
        }

        public bool IsOutOfHorizontalBoundsSmaller(Vector3 targetPosition)
        {
            return IsOutOfHorizontalBounds(targetPosition, _groundColliderSmaller);
        }

        private bool IsOutOfHorizontalBounds(Vector3 targetPosition, Collider groundCollider)
        {
            Ray cameraRay = new Ray(targetPosition, attachedCamera.transform.forward);
            float rayLength;
            _groundPlane.Raycast(cameraRay, out rayLength);
            Vector3 hitpoint = cameraRay.GetPoint(rayLength);

            var groundPlaneHitPoint = hitpoint;
            var isOutOfBounds = !groundCollider.bounds.Contains(groundPlaneHitPoint);
            return isOutOfBounds;
        }

        public Vector3 CalculateCorrectedPositionSmaller(Vector3 targetPosition)
        {
            return CalculateCorrectedPosition(targetPosition, _groundColliderSmaller);
        }

        public Vector3 CalculateCorrectedPositionLarger(Vector3 targetPosition)
        {
            return CalculateCorrectedPosition(targetPosition, _groundColliderLarger);
        }

        private Vector3 CalculateCorrectedPosition(Vector3 targetPosition, Collider colliderToUse)
        {
            Vector3 resultPosition;

            Ray cameraRay = new Ray(targetPosition, attachedCamera.transform.forward);
            float rayLength;
            _groundPlane.Raycast(cameraRay, out rayLength);
            Vector3 hitpoint = cameraRay.GetPoint(rayLength);

            var groundPlaneHitPoint = hitpoint;

            //Check if out of bounds
            if (!colliderToUse.bounds.Contains(groundPlaneHitPoint))
            {
                Vector3 worldBoundsPoint = colliderToUse.bounds.ClosestPoint(groundPlaneHitPoint);
                // The original ray length is kept, so the height does not change; only the
                // horizontal position is corrected.
                resultPosition = worldBoundsPoint - attachedCamera.transform.forward * rayLength;
            }
            else
            {
                //No need to correct the position if within bounds, since it is now safe to use any valid valid target position
                resultPosition = targetPosition;
            }

            return resultPosition;
        }

        #endregion
    }
}
