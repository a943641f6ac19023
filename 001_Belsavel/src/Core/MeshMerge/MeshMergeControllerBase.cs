using UnityEngine;

namespace Belsavel.Core.MeshMerge
{
	/// <summary>
	/// Merges an object's meshes into the shared baked mesh; an animation that moves the object
	/// disables the merge and re-enables it when done.
	/// </summary>
	public abstract class MeshMergeControllerBase : MonoBehaviour
	{
		public abstract void DisableMerge();
		public abstract void ReenableMerge();
	}
}
