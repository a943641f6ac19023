using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// Turns this object's local Euler angles from StartRotation to TargetRotation along
	/// RotationCurve as the controller's clip runs; while IsDisabled it leaves the rotation alone.
	/// </summary>
	public class TweenRotation : TweenBase
	{
		public bool IsDisabled;
		public Vector3 StartRotation;
		public Vector3 TargetRotation;
		public AnimationCurve RotationCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);

		public override void UpdateTween(float clipTime)
		{
			if (IsDisabled)
			{
				return;
			}
			float t = RotationCurve.Evaluate(clipTime);
			transform.localEulerAngles = StartRotation + (TargetRotation - StartRotation) * t;
		}
	}
}
