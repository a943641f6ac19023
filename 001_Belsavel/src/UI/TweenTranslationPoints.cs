using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// Moves this object's local position from StartLocalPosition to TargetLocalPosition along
	/// TranslationCurve as the controller's clip runs.
	/// </summary>
	public class TweenTranslationPoints : TweenBase
	{
		public Vector3 StartLocalPosition;
		public Vector3 TargetLocalPosition;
		public AnimationCurve TranslationCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);

		public override void UpdateTween(float clipTime)
		{
			float t = TranslationCurve.Evaluate(clipTime);
			transform.localPosition = StartLocalPosition + (TargetLocalPosition - StartLocalPosition) * t;
		}
	}
}
