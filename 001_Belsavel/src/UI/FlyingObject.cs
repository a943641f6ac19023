using System;
using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// An object (a reward "doober") that flies in a straight line from a start to a target world
	/// position, after a wait, and reports its arrival.
	/// </summary>
	public class FlyingObject : MonoBehaviour
	{
		/// <summary>
		/// What to fly: count copies of the prefab from the start to the target, the first after
		/// delay seconds.
		/// </summary>
		public class FlyingObjectConfig
		{
			public Vector3 startWorldPosition;
			public Vector3 targetWorldPosition;
			public string prefabName;
			public int count = 1;
			public float delay;
		}

		[SerializeField]
		private float _durationInSeconds = 0.6f;

		private Vector3 _start;
		private Vector3 _target;
		private float _wait;
		private float _elapsed;
		private bool _flying;
		private Action _onArrived;

		/// <summary>
		/// Puts the object at the start at once; it moves after delay seconds and calls onArrived
		/// when it reaches the target.
		/// </summary>
		public void Fly(Vector3 start, Vector3 target, float delay, Action onArrived)
		{
			_start = start;
			_target = target;
			_wait = delay;
			_elapsed = 0f;
			_onArrived = onArrived;
			_flying = true;
			transform.position = start;
		}

		private void Update()
		{
			if (!_flying)
			{
				return;
			}

			if (_wait > 0f)
			{
				_wait -= Time.deltaTime;
				return;
			}

			_elapsed += Time.deltaTime;
			float t = _durationInSeconds > 0f ? Mathf.Clamp01(_elapsed / _durationInSeconds) : 1f;
			transform.position = Vector3.Lerp(_start, _target, t);
			if (t < 1f)
			{
				return;
			}

			_flying = false;
			Action onArrived = _onArrived;
			_onArrived = null;
			if (onArrived != null)
			{
				onArrived();
			}
		}
	}
}
