/*
 * Switches the main camera's CameraController to its PlayAnimation state and starts that state's
 * animation. Stop returns to the starting state and Undo does nothing.
 */
namespace Belsavel.Actions
{
    using Belsavel.CameraTools;
    using Belsavel.Core;
    using UnityEngine;

    public class GameActionPlayCameraAnimation : IGameAction
    {
        public GameActionPlayCameraAnimation()
        {
        }

        public void Execute()
        { 
            CameraController cameraController = Camera.main.GetComponent<CameraController>();
            cameraController.ChangeState(CameraStateBehaviour.CameraState.PlayAnimation);
            // The cast throws InvalidCastException if the current state is not a
            // CameraStatePlayAnimation.
            CameraStatePlayAnimation cameraAnimState = (CameraStatePlayAnimation)cameraController.GetCurrentState();
            cameraAnimState.Play();
        }
        public void Stop()
        {
            CameraController cameraController	= Camera.main.GetComponent<CameraController>();
            cameraController.ChangeState(cameraController.GetStartingState().StateID);
        }

        public void Undo ()
        {
        }
    }
}
