using UnityEngine;

namespace Belsavel.UI.Tween
{
	/// <summary>
	/// Moves this object from StartTransform's position to TargetTransform's as the controller's
	/// clip runs; both are read every update, so the move follows targets that move themselves.
	/// </summary>
	public class TweenToTransform : TweenBase
	{
		public Transform StartTransform;
		public Transform TargetTransform;
		public AnimationCurve TranslationCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);

		public override void UpdateTween(float clipTime)
		{
			if (StartTransform == null || TargetTransform == null)
			{
				return;
			}
			float t = TranslationCurve.Evaluate(clipTime);
			transform.position = StartTransform.position + (TargetTransform.position - StartTransform.position) * t;
		}
	}
}
