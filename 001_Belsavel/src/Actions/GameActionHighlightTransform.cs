/*
 * Shows a bouncing arrow on a transform by adding or reusing a BouncingArrowBehaviour on its
 * GameObject and copying the constructor's settings onto it. Undo destroys that component and Stop
 * does nothing.
 */
namespace Belsavel.Actions
{
	using System;
	using UnityEngine;
	using Belsavel.CameraTools;
	using Belsavel.Core;
	using Belsavel.InputHandling;
	using Belsavel.UI;

	public class GameActionHighlightTransform : IGameAction
	{
		private Transform   _transform;
		private float		_bounceDuration;
		private bool		_dismissOnAnyTouch;
		private Direction	_direction;
		private Vector3     _offset;
		private bool        _selectionManagerDeselect;
		private bool        _destroyIfTargetLost;
		private BouncingArrowBehaviour _bouncingArrowBehaviour;
		private Vector3     _worldSpaceOffset;
		
		/// <summary>
		/// Each parameter maps onto a BouncingArrowBehaviour property set in Execute. By default
		/// the arrow points down, has no offsets, dismisses on any touch and clears the current
		/// selection first.
		/// </summary>
		public GameActionHighlightTransform(Transform transform, bool dissmissOnAnyTouch = true, float duration = 0, Direction direction = Direction.Down, Vector3 offset = default(Vector3), 
											bool selectionManagerDeselect = true, bool destroyIfTargetLost = false, Vector3 worldSpaceOffset = default(Vector3))
		{
			_transform			= transform;
			_bounceDuration		= duration;
			_dismissOnAnyTouch	= dissmissOnAnyTouch;
			_direction			= direction;
			_offset				= offset;
		    _selectionManagerDeselect = selectionManagerDeselect;
		    _destroyIfTargetLost = destroyIfTargetLost;
		    _worldSpaceOffset = worldSpaceOffset;
		}

		public void Execute()
		{
			if (_transform == null)
			{
				return;
			}
            
		    if (_selectionManagerDeselect)
		    {
                // We need to clear the selection in order to unhighlight the current selected item and there are
                // certain cases in some UI where Undo would not be called and the highlight could remain, this will clear it 
                SelectionManager.Instance.Deselect();
		    }
		    
			// The component reference is kept so Undo removes exactly the component this action
			// configured.
			_bouncingArrowBehaviour                     = _transform.gameObject.GetOrAddComponent<BouncingArrowBehaviour>();
			_bouncingArrowBehaviour.AutomaticDismissDuration = _bounceDuration;
			_bouncingArrowBehaviour.DismissOnAnyTouch   = _dismissOnAnyTouch;
			_bouncingArrowBehaviour.Direction           = _direction;
			_bouncingArrowBehaviour.Offset              = _offset;
		    _bouncingArrowBehaviour.DestroyIfTargetLost = _destroyIfTargetLost;
		    _bouncingArrowBehaviour.WorldSpaceOffset    = _worldSpaceOffset;
		}

		public void Stop()
		{
		}

		public void Undo ()
		{
		    // An Undo before Execute, or a repeated Undo, finds null and does nothing.
		    if (_bouncingArrowBehaviour != null)
		    {
		        UnityEngine.Object.Destroy(_bouncingArrowBehaviour);
		        _bouncingArrowBehaviour = null;
		    }
		}
}
}
