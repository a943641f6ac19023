/*
 * Polls Unity's input once per frame and turns it into begin, move and end events for one touch at
 * a time. When a touch first appears, every registered validator checks its position. That one
 * result gates the validated events for the whole touch, while the unvalidated events always fire.
 * The touching state and position are static, so they are shared and readable without an instance.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.InputHandling
{
	/// <summary>
	/// Reads the first touch each frame and raises its begin, move and end. The unvalidated events
	/// come for every touch; the validated ones only for a touch that every registered validator
	/// accepted where it began.
	/// </summary>
	public class TouchInput : Singleton<TouchInput>, ITouchHandler
	{
		public class TouchEventData
		{
			public Vector2 TouchPosition { get; private set; }

			public TouchEventData(Vector2 touchPosition)
			{
				TouchPosition = touchPosition;
			}
		}

		public static event Action<TouchEventData> UnvalidatedTouchBegin;
		public static event Action<TouchEventData> UnvalidatedTouchMove;
		public static event Action<TouchEventData> UnvalidatedTouchEnd;
		public static event Action<TouchEventData> TouchBegin;
		public static event Action<TouchEventData> TouchMove;
		public static event Action<TouchEventData> TouchEnd;

		public List<TouchValidator> touchValidators = new List<TouchValidator>();

		private static bool _isTouching;
		private static Vector2 _touchPosition;
		private bool _touchDown;
		private bool _touchUp;
		private bool _touchValid;

		public static bool IsTouching
		{
			get { return _isTouching; }
		}

		public static Vector2 TouchPosition
		{
			get { return _touchPosition; }
		}

		bool ITouchHandler.IsTouchDown
		{
			get { return _touchDown; }
		}

		bool ITouchHandler.IsTouchUp
		{
			get { return _touchUp; }
		}

		bool ITouchHandler.IsTouching
		{
			get { return _isTouching; }
		}

		int ITouchHandler.TouchCount
		{
			get { return Input.touchCount; }
		}

		Vector2 ITouchHandler.TouchPosition
		{
			get { return _touchPosition; }
		}

		void Update()
		{
			bool touching = Input.touchCount > 0;
			// Edges come from comparing this frame with the stored state: touching now but not
			// before is a down, and the reverse is an up.
			_touchDown = touching && !_isTouching;
			_touchUp = !touching && _isTouching;
			if (touching)
			{
				// The position updates only while touching, so after an end it still holds the
				// last touched point.
				_touchPosition = Input.mousePosition;
			}

			if (_touchDown)
			{
				_isTouching = true;
				_touchValid = IsTouchValid(_touchPosition);
				Raise(UnvalidatedTouchBegin, TouchBegin);
			}
			else if (touching)
			{
				Raise(UnvalidatedTouchMove, TouchMove);
			}
			else if (_touchUp)
			{
				_isTouching = false;
				Raise(UnvalidatedTouchEnd, TouchEnd);
			}
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			// Resets the shared flag, so a later instance does not start as if a touch were
			// already held.
			_isTouching = false;
		}

		private bool IsTouchValid(Vector2 point)
		{
			// Iterates a copy, so validators may be added or removed during the check. Null
			// entries are skipped, and the first rejection decides.
			foreach (TouchValidator validator in touchValidators.ToArray())
			{
				if (validator != null && !validator.IsTouchValid(point))
				{
					return false;
				}
			}
			return true;
		}

		private void Raise(Action<TouchEventData> unvalidated, Action<TouchEventData> validated)
		{
			var data = new TouchEventData(_touchPosition);
			if (unvalidated != null)
			{
				unvalidated(data);
			}
			// A touch rejected at its start gets only unvalidated events until it ends, even if it
			// moves somewhere valid.
			if (_touchValid && validated != null)
			{
				validated(data);
			}
		}
	}
}
