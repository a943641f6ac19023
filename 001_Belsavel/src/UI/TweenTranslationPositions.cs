using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// Moves this object's world position from StartPosition to TargetPosition along
	/// TranslationCurve as the controller's clip runs.
	/// </summary>
	public class TweenTranslationPositions : TweenBase
	{
		public Vector3 StartPosition;
		public Vector3 TargetPosition;
		public AnimationCurve TranslationCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);

		public override void UpdateTween(float clipTime)
		{
			float t = TranslationCurve.Evaluate(clipTime);
			transform.position = StartPosition + (TargetPosition - StartPosition) * t;
		}
	}
}
