// Stand-in for UnityEngine.Transform (the Unity engine): rotation about an axis in local space.
namespace UnityEngine
{
	public partial class Transform
	{
		public void Rotate(Vector3 axis, float angle)
		{
			localRotation = localRotation * Quaternion.AngleAxis(angle, axis);
		}
	}
}
