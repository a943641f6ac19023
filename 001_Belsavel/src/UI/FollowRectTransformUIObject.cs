using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// Follows a target in the UI's own space: its position, moved by WorldSpaceOffset.
	/// </summary>
	public class FollowRectTransformUIObject : FollowUIObjectBase
	{
		protected override bool TryGetFollowedPosition(out Vector3 position)
		{
			position = TargetTransform.position + WorldSpaceOffset;
			return true;
		}
	}
}
