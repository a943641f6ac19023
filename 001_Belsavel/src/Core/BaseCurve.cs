using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// A curve in its object's local space; t runs from 0 (start) to 1 (end).
	/// </summary>
	public abstract class BaseCurve : MonoBehaviour
	{
		public abstract Vector3 GetPoint(float t);
	}
}
