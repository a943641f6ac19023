using UnityEngine;

namespace Belsavel.Core
{
	public static class TransformExtensions
	{
		/// <summary>
		/// Back to the parent's origin: no local offset or rotation, unit scale.
		/// </summary>
		public static void Reset(this Transform transform)
		{
			transform.localPosition = Vector3.zero;
			transform.localRotation = Quaternion.identity;
			transform.localScale = Vector3.one;
		}

		/// <summary>
		/// The first descendant (depth first) with the name, or null.
		/// </summary>
		public static Transform FindRecursively(this Transform transform, string name)
		{
			for (int i = 0; i < transform.childCount; ++i)
			{
				Transform child = transform.GetChild(i);
				if (child.name == name)
				{
					return child;
				}

				Transform found = child.FindRecursively(name);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// The first descendant (depth first) with the tag, or null.
		/// </summary>
		public static Transform FindChildWithTag(this Transform transform, string tag)
		{
			for (int i = 0; i < transform.childCount; ++i)
			{
				Transform child = transform.GetChild(i);
				if (child.CompareTag(tag))
				{
					return child;
				}

				Transform found = child.FindChildWithTag(tag);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>The sibling index of <paramref name="child"/> under the transform, or -1 when it is not a child.</summary>
		public static int FindIndexOfChild(this Transform transform, Transform child)
		{
			for (int i = 0; i < transform.childCount; i++)
			{
				if (transform.GetChild(i) == child)
				{
					return i;
				}
			}
			return -1;
		}
	}
}
