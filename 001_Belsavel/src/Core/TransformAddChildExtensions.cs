using UnityEngine;

namespace Belsavel.Core
{
	public static class TransformAddChildExtensions
	{
		/// <summary>
		/// A new empty object under the transform, at its origin.
		/// </summary>
		public static GameObject AddChild(this Transform transform, string name)
		{
			var child = new GameObject(name);
			child.transform.SetParent(transform, false);
			return child;
		}
	}
}
