using UnityEngine;

namespace Belsavel.CameraTools
{
	/// <summary>
	/// Finds where a ray meets the board, the ground plane at height 0.
	/// </summary>
	public class CameraInputHandler : MonoBehaviour
	{
		private static readonly Plane kGroundPlane = new Plane(Vector3.up, Vector3.zero);

		/// <summary>
		/// False, with the ray's origin as the point, when the ray never meets the board.
		/// </summary>
		public bool Raycast(Ray ray, out Vector3 hitPoint)
		{
			float distance;
			bool hit = kGroundPlane.Raycast(ray, out distance);
			hitPoint = hit ? ray.GetPoint(distance) : ray.origin;
			return hit;
		}
	}
}
