/*
 * Moves the camera to a point set back from a target position along the main camera's current
 * viewing direction. It does this by handing the computed destination to a
 * GameActionZoomToPosition action, which then also handles Stop and Undo. A null target makes
 * Execute, Stop and Undo do nothing.
 */
using UnityEngine;

namespace Belsavel.Actions
{
    /// <summary>
    /// Smoothly transition between camera positions.
    /// </summary>
    public class GameActionZoomToTransform : IGameAction
    {
    	private const float kDefaultZoomDistance = 5;
    	
		private Vector3? _transformPosition;
		private float _zoomDistance;
		private Vector3 _offset;
		
		private GameActionZoomToPosition _zoomAction;
		
		public GameActionZoomToTransform(Vector3 transformPosition, float zoomDistance, Vector3 offset = new Vector3())
		{
			Initialize(transformPosition, zoomDistance, offset);
		}
		
		public GameActionZoomToTransform(Transform transform, float zoomDistance, Vector3 offset = new Vector3())
		{
			if(transform != null) {
				Initialize(transform.position, zoomDistance, offset);
			} else {
				Initialize(null, zoomDistance, offset);
			}
		}
		
		public GameActionZoomToTransform(Transform transform) : this(transform, kDefaultZoomDistance)
		{
		}
		
		private void Initialize(Vector3? transformPosition, float zoomDistance, Vector3 offset)
		{
			_transformPosition = transformPosition;
			// Zero, negative or tiny distances fall back to the default of 5.
			_zoomDistance = zoomDistance <= float.Epsilon ? kDefaultZoomDistance : zoomDistance;
			_offset = offset;
		}
        
        public void Execute()
        {
			if(_transformPosition == null) {
				return;
			}
			// The camera's forward is read at Execute, not at construction; example: target
			// (0,0,0), camera facing +Z, distance 5 and no offset give (0,0,-5).
			var destination = _transformPosition.Value - Camera.main.transform.forward*_zoomDistance + _offset;
            _zoomAction = new GameActionZoomToPosition(destination);
            _zoomAction.Execute();
        }

		public void Stop()
		{
			if (_zoomAction != null)
			{
				_zoomAction.Stop();
			}
		}
        
        public void Undo()
        {
            // Stays null until Execute has run with a target, so Undo before that does nothing.
            if(_zoomAction != null) {
                _zoomAction.Undo();
            }
        }
    }
}
