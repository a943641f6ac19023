using UnityEngine;

namespace Belsavel.Game
{
	/// <summary>
	/// The animator a state behaviour drives: parameters are set and read by name on the animator
	/// given to SetAnimator. Until one is given, setting does nothing and reading gives 0.
	/// </summary>
	public class AnimatorWrapper
	{
		private Animator _animator;

		public void SetAnimator(Animator animator)
		{
			_animator = animator;
		}

		public void SetTrigger(string name)
		{
			if (_animator != null)
			{
				_animator.SetTrigger(name);
			}
		}

		public void ResetTrigger(string name)
		{
			if (_animator != null)
			{
				_animator.ResetTrigger(name);
			}
		}

		public void SetBool(string name, bool value)
		{
			if (_animator != null)
			{
				_animator.SetBool(name, value);
			}
		}

		public void SetInteger(string name, int value)
		{
			if (_animator != null)
			{
				_animator.SetInteger(name, value);
			}
		}

		public int GetInteger(string name)
		{
			return _animator != null ? _animator.GetInteger(name) : 0;
		}

		/// <summary>
		/// Reads the integer and sets it back to 0, so a value handed to one state is used once.
		/// </summary>
		public int PopInteger(string name)
		{
			int value = GetInteger(name);
			SetInteger(name, 0);
			return value;
		}
	}
}
