namespace Belsavel.Actions
{
    using Belsavel.CameraTools;
    using UnityEngine;
    
    /// <summary>
    /// Centres the main camera on the spot that lies under a point offset from the middle of a
    /// separate UI camera.
    /// </summary>
    public class GameActionCenterCameraWithUIOffset : IGameAction
    {
        private Camera _uiCamera;
        private Vector3 _uiWorldOffset;
        private Vector3 _targetPosition;

        public GameActionCenterCameraWithUIOffset(Camera uiCamera, Vector3 uiWorldOffset, Vector3 targetPosition)
        {
            _uiCamera = uiCamera;
            _uiWorldOffset = uiWorldOffset;
            _targetPosition = targetPosition;
        }
        
        public void Execute() 
        {
            CameraController cameraController = Camera.main.GetComponent<CameraController>();
            CameraStateBehaviour.CameraState previousState = cameraController.GetCurrentState().GetStateID();
            cameraController.ChangeState(CameraStateBehaviour.CameraState.CenterPosition);

            // Location we want to center the camera on, on the UI camera
            var centerUIPos = _uiCamera.ViewportToWorldPoint(new Vector3(0.5f, 0.5f, 0f)) + _uiWorldOffset; 
            
            // Convert center point of UI Camera to ScreenSpace (ie. find pixel position on Game Screen)
            var uiScreenSpaceCenter = _uiCamera.WorldToScreenPoint(centerUIPos);
            // The depth is set to the camera's distance from the target, so ScreenToWorldPoint
            // returns a point about as far away as the target. This is a straight-line distance,
            // not depth along the view axis, so the two differ when the target is off-axis.
            uiScreenSpaceCenter.z = Vector3.Distance(Camera.main.transform.position, _targetPosition);
            
            // Camera on game (main) camera needs to look at the ScreenSpace location 
            var newPosition = Camera.main.ScreenToWorldPoint(uiScreenSpaceCenter);
            
            var centerState = (CameraStateCenter)cameraController.GetCurrentState();
            centerState.CenterBoardPosition(newPosition, previousState, null);
        }   

        public void Stop()
        {
            CameraController cameraController = Camera.main.GetComponent<CameraController>();
            cameraController.ChangeState(cameraController.GetStartingState().StateID);
        }

        public void Undo ()
        {

        }
    }
}
