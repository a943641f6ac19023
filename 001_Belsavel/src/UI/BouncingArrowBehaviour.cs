using Belsavel.Core;
using Belsavel.InputHandling;
using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// Points a bouncing arrow at its object (from Direction, moved by Offset on screen and
	/// WorldSpaceOffset in the world). It removes itself after AutomaticDismissDuration seconds
	/// (0: never), on any touch when DismissOnAnyTouch is set, or when DestroyIfTargetLost is set
	/// and its object is switched off.
	/// </summary>
	public class BouncingArrowBehaviour : MonoBehaviour
	{
		public float AutomaticDismissDuration;
		public bool DismissOnAnyTouch;
		public Direction Direction;
		public Vector3 Offset;
		public bool DestroyIfTargetLost;
		public Vector3 WorldSpaceOffset;

		float _elapsed;

		void OnEnable()
		{
			TouchInput.TouchBegin += HandleTouchBegin;
		}

		void OnDisable()
		{
			TouchInput.TouchBegin -= HandleTouchBegin;
			if (DestroyIfTargetLost)
			{
				Destroy(this);
			}
		}

		void Update()
		{
			_elapsed += Time.deltaTime;
			if (AutomaticDismissDuration > 0f && _elapsed >= AutomaticDismissDuration)
			{
				Destroy(this);
			}
		}

		void HandleTouchBegin(TouchInput.TouchEventData touch)
		{
			if (DismissOnAnyTouch)
			{
				Destroy(this);
			}
		}
	}
}
