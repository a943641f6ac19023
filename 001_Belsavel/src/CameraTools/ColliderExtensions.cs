using UnityEngine;

namespace Belsavel.CameraTools
{
	public static class ColliderExtensions
	{
		/// <summary>
		/// The point of the collider's box (turned with its transform; the world bounds for other
		/// colliders) nearest to the point across the ground, at the point's own height.
		/// </summary>
		public static Vector3 ClosestPointOnObjectOrientedBoundsWithFixedY(this Collider collider, Vector3 point)
		{
			BoxCollider box = collider as BoxCollider;
			Vector3 closest;
			if (box == null)
			{
				closest = collider.bounds.ClosestPoint(point);
			}
			else
			{
				Vector3 local = box.transform.InverseTransformPoint(point);
				Vector3 half = box.size * 0.5f;
				local.x = Mathf.Clamp(local.x, box.center.x - half.x, box.center.x + half.x);
				local.z = Mathf.Clamp(local.z, box.center.z - half.z, box.center.z + half.z);
				closest = box.transform.TransformPoint(local);
			}
			closest.y = point.y;
			return closest;
		}
	}
}
