using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// Follows a scene (non-UI) target: its position, moved by WorldSpaceOffset, is projected
	/// through the main camera onto the screen, which is the UI's space. No main camera, no move.
	/// </summary>
	public class FollowTransformUIObject : FollowUIObjectBase
	{
		protected override bool TryGetFollowedPosition(out Vector3 position)
		{
			position = Vector3.zero;
			Camera camera = Camera.main;
			if (camera == null)
			{
				return false;
			}
			Vector3 screen = camera.WorldToScreenPoint(TargetTransform.position + WorldSpaceOffset);
			position = new Vector3(screen.x, screen.y, transform.position.z);
			return true;
		}
	}
}
