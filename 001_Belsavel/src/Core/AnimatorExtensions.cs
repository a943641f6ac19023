using UnityEngine;

namespace Belsavel.Core
{
	public static class AnimatorExtensions
	{
		/// <summary>
		/// Lets the animator evaluate its parameters now (a zero-time update), so a trigger or value
		/// just set takes its state this frame instead of the next.
		/// </summary>
		public static void LateInitialize(this Animator animator)
		{
			if (animator != null && animator.isActiveAndEnabled)
			{
				animator.Update(0f);
			}
		}
	}
}
