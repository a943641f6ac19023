using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// A cubic Bezier curve in local space from the origin to Target, bent by two control points.
	/// </summary>
	public class BezierCurve : BaseCurve
	{
		[SerializeField] private Vector3 _controlPoint1;
		[SerializeField] private Vector3 _controlPoint2;
		[SerializeField] private Vector3 _target;

		public Vector3 Target
		{
			get { return _target; }
			set { _target = value; }
		}

		public override Vector3 GetPoint(float t)
		{
			t = Mathf.Clamp01(t);
			float u = 1f - t;
			return _controlPoint1 * (3f * u * u * t) + _controlPoint2 * (3f * u * t * t) + _target * (t * t * t);
		}
	}
}
