/*
 * Listens to TouchInput's validated events while enabled and turns a single touch into a swipe.
 * Touch begin records the start and last positions and asks ShouldHandleTouchEvent whether to
 * track the touch. Each move raises SwipeUpdated with the start, previous and current positions.
 * The end raises SwipeEnded at most once.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

namespace Belsavel.InputHandling
{
	/// <summary>
	/// Turns TouchInput's validated touches into swipes: SwipeUpdated on every move of a touch it
	/// handles, SwipeEnded when that touch ends. Subclasses choose which touches to handle.
	/// </summary>
	public class SwipeHandler : MonoBehaviour
	{
		[Serializable]
		public class SwipeEvent : UnityEvent<SwipeData>
		{
		}

		public SwipeEvent SwipeUpdated = new SwipeEvent();
		public SwipeEvent SwipeEnded = new SwipeEvent();

		private bool _isSwiping;
		private Vector2 _lastPosition;

		public Vector2 StartPosition { get; private set; }

		protected virtual void OnEnable()
		{
			// Makes sure the touch reader exists.
			TouchInput.Instance.enabled = true;
			TouchInput.TouchBegin += HandleTouchBegin;
			TouchInput.TouchMove += HandleTouchMove;
			TouchInput.TouchEnd += HandleTouchEnd;
		}

		protected virtual void OnDisable()
		{
			TouchInput.TouchBegin -= HandleTouchBegin;
			TouchInput.TouchMove -= HandleTouchMove;
			TouchInput.TouchEnd -= HandleTouchEnd;
			// Clears the swipe flag, so a touch still held when the handler is re-enabled produces
			// no updates or end event.
			_isSwiping = false;
		}

		protected virtual bool ShouldHandleTouchEvent(TouchInput.TouchEventData eventData)
		{
			return true;
		}

		protected virtual bool ShouldHandleTouchEventEnd(TouchInput.TouchEventData eventData)
		{
			return true;
		}

		private void HandleTouchBegin(TouchInput.TouchEventData eventData)
		{
			StartPosition = eventData.TouchPosition;
			_lastPosition = eventData.TouchPosition;
			_isSwiping = ShouldHandleTouchEvent(eventData);
		}

		private void HandleTouchMove(TouchInput.TouchEventData eventData)
		{
			// The filter is asked again on every move, so a subclass can hold back updates in the
			// middle of a swipe without ending it.
			if (!_isSwiping || !ShouldHandleTouchEvent(eventData))
			{
				return;
			}

			var data = new SwipeData(StartPosition, _lastPosition, eventData.TouchPosition);
			_lastPosition = eventData.TouchPosition;
			SwipeUpdated.Invoke(data);
		}

		private void HandleTouchEnd(TouchInput.TouchEventData eventData)
		{
			if (!_isSwiping)
			{
				return;
			}

			// The flag clears before the end filter runs, so a rejected end still finishes the
			// swipe silently.
			_isSwiping = false;
			if (ShouldHandleTouchEventEnd(eventData))
			{
				SwipeEnded.Invoke(new SwipeData(StartPosition, _lastPosition, eventData.TouchPosition));
			}
		}
	}
}
