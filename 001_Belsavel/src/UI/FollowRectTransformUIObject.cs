using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// Keeps this UI object on its target's position each frame, moved by Offset (local units of
	/// the parent) and WorldSpaceOffset. With DestroyIfTargetLost, it goes when its target does.
	/// </summary>
	public class FollowRectTransformUIObject : MonoBehaviour, IFollowUIObject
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

			transform.position = TargetTransform.position + WorldSpaceOffset;
			transform.localPosition += Offset;
		}
	}
}
