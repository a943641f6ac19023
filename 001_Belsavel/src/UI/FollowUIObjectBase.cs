using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// Keeps this UI object on its target each frame, at the position the subclass gives, moved by
	/// Offset (local units of the parent). With DestroyIfTargetLost, it goes when its target does.
	/// </summary>
	public abstract class FollowUIObjectBase : MonoBehaviour, IFollowUIObject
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

		/// <summary>
		/// The position to follow this frame (its target's, moved by WorldSpaceOffset); false leaves
		/// the object where it is.
		/// </summary>
		protected abstract bool TryGetFollowedPosition(out Vector3 position);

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

			Vector3 position;
			if (!TryGetFollowedPosition(out position))
			{
				return;
			}
			transform.position = position;
			transform.localPosition += Offset;
		}
	}
}
