/*
 * Animates the main camera to a spot a set distance back along its view direction from a target,
 * with its pitch set by the focus-zoom state, and can animate back. The target is fixed in the
 * constructor from the camera's facing at that moment. Execute briefly enters FocusZoom to get the
 * pitch and an adjusted look-at point, then plays the move in the AnimateToPosition state. Undo
 * reverses the move to the position and rotation that this state holds. Static events bracket both
 * moves.
 */
namespace Belsavel.Actions
{
	using Belsavel.CameraTools;
	using Belsavel.Core;
	using UnityEngine;
	using System;

	public class GameActionFocusZoomToTransformAndRotate : IGameAction
	{
	    #region Constants 

	    private const float kDefaultZoomDistance = 5;

	    #endregion

		#region Static Events 
		/// <summary>
		/// Called before anything happens in the action. It occurs each time the action is run.
		/// </summary>
		public static Action CameraActionStarted = delegate{};

		/// <summary>
		/// Called after camera movement is finished.
		/// </summary>
		public static Action CameraActionFinished = delegate{};

		/// <summary>
		/// Called before we move the camera back to its original position.
		/// </summary>
		public static Action CameraUndoActionStarted = delegate { };

        /// <summary>
        /// Called on completion of undoing GameActionFocusZoomToTransformAndRotate
        /// </summary>
	    public static Action CameraUndoActionFinished = delegate { };
	    #endregion
		
	    #region Private Fields

	    private Vector3?        _transformPosition = null;
		private float 			_zoomDistance;
		private Vector3 		_offset;

	    private Vector3 	    _targetPosition;
	    private Vector3         _targetRotation;
        
	    private bool            _initialized = false;

		#endregion
		
		#region Constructors
	    
		public GameActionFocusZoomToTransformAndRotate(Vector3 transformPosition, float zoomDistance = kDefaultZoomDistance, Vector3 positionOffset = default(Vector3))
		{
			Initialize(transformPosition, zoomDistance, positionOffset);
		}
		
	    #endregion 

	    #region Public Methods

		public void Execute()
		{ 
			if (!_initialized) return;

			CameraController cameraController = Camera.main.GetComponent<CameraController>();
			cameraController.ChangeState(CameraStateBehaviour.CameraState.FocusZoom);
 
			CameraStateFreeMotionFocusZoom currentState = cameraController.GetCurrentState() as CameraStateFreeMotionFocusZoom;
			// FocusZoom is entered only to compute the pitch and the look-at point; the controller
			// leaves it a few lines later.
			float cameraXRotation = currentState.CalculateRotationAtPosition(_targetPosition);

			// The current yaw and roll are kept; only the pitch is replaced.
			_targetRotation = Camera.main.transform.rotation.eulerAngles;
			_targetRotation.x = cameraXRotation;
			// _targetPosition is overwritten with the adjusted point, so a second Execute adjusts
			// a point that was already adjusted.
			_targetPosition = currentState.GetUpdatedLookatPosition(_targetPosition, _targetRotation);
            
			cameraController.ChangeState(CameraStateBehaviour.CameraState.AnimateToPosition);
			CameraStateAnimateTo animateToState = (CameraStateAnimateTo) cameraController.GetCurrentState();
            CameraActionStarted();
			// The finished event fires one frame after the animation's completion callback.
			animateToState.PlayAnimationToPositionAndRotation(cameraController.transform.position, _targetPosition, cameraController.transform.rotation.eulerAngles, _targetRotation, () =>
			{
				CoroutineHelper.WaitOneFrame(()=>
				{
					CameraActionFinished();
				});
			});
		}

		public void Stop()
		{
			if (!_initialized) return;
			
			CameraController cameraController	= Camera.main.GetComponent<CameraController>();
			cameraController.ChangeState(cameraController.GetStartingState().StateID);
		}

		public void Undo()
		{
			if (!_initialized) return;
			if ( Camera.main == null ) return;

			var cameraController = Camera.main.GetComponent<CameraController>();
            if (cameraController == null) return;
		    // Undo acts only while the animate-to state is still current. If another state has
		    // taken over, nothing moves and no undo events fire.
		    var currentState = cameraController.GetCurrentState() as CameraStateAnimateTo;
            if (currentState == null) return;
            
            
            CameraUndoActionStarted();
		    // The camera animates from the stored target back to the state's cached position and
		    // rotation. It then restores the starting camera state and announces completion one
		    // frame later.
		    currentState.PlayAnimationToPositionAndRotation(_targetPosition, currentState.CameraCachePosition, 
                                                            _targetRotation, currentState.CameraCacheRotation, () =>
		    {
		        cameraController.ChangeState(cameraController.GetStartingState().StateID);
                
                CoroutineHelper.WaitOneFrame(() => CameraUndoActionFinished());
            });
        }
	    #endregion

	    #region Internal

		private void Initialize(Vector3 transformPosition, float zoomDistance, Vector3 offset)
		{
			_transformPosition	 = transformPosition;
			// A zero, negative or tiny distance falls back to the default: 0 gives 5, while 2.5
			// stays 2.5.
			_zoomDistance		= zoomDistance > float.Epsilon ? zoomDistance : kDefaultZoomDistance;
			_offset				= offset;
		    // The camera steps back along its current forward axis, so Camera.main must exist when
		    // the action is built. For example, target (0,0,0), forward (0,0,1), distance 5 and no
		    // offset give (0,0,-5).
		    _targetPosition		= (Vector3)_transformPosition
				- Camera.main.transform.forward * _zoomDistance
				+ _offset;

            _initialized = true;
		}
	    #endregion
        
	}
	
}
