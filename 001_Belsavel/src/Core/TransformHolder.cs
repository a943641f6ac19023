using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// Marks a node in a prefab by holding a transform (the anchor of a CTA bubble, for one).
	/// </summary>
	public class TransformHolder : MonoBehaviour
	{
		public Transform transformRef;
	}
}
