// Stand-in for UnityEngine.Transform (the Unity engine): LookAt with an up direction.
namespace UnityEngine
{
	public partial class Transform
	{
		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			rotation = Quaternion.LookRotation(worldPosition - position, worldUp);
		}
	}
}
