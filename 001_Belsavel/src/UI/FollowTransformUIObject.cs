using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// Keeps this UI object over a scene (non-UI) target: each frame the target's position is
	/// projected through the main camera onto the screen, which is the UI's space, then moved by
	/// WorldSpaceOffset and Offset. With DestroyIfTargetLost, it goes when its target does.
	/// </summary>
	public class FollowTransformUIObject : MonoBehaviour, IFollowUIObject
	{
		private Transform _targetTransform;
		private bool _hadTarget;

		public Transform TargetTransform
		{
			get { return _targetTransform; }
			set
			{
				_targetTransform = value;
				_hadTarget = value != null;
			}
		}

		public Vector3 Offset { get; set; }
		public Vector3 WorldSpaceOffset { get; set; }
		public bool DestroyIfTargetLost { get; set; }

		void LateUpdate()
		{
			if (TargetTransform == null)
			{
				if (DestroyIfTargetLost && _hadTarget)
				{
					Destroy(gameObject);
				}
				return;
			}

			Camera camera = Camera.main;
			if (camera == null)
			{
				return;
			}
			Vector3 screen = camera.WorldToScreenPoint(TargetTransform.position + WorldSpaceOffset);
			transform.position = new Vector3(screen.x, screen.y, transform.position.z);
			transform.localPosition += Offset;
		}
	}
}
