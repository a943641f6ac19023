/*
 * On state exit, tells the assigned OneShotAnimation that it finished; does nothing when none was
 * assigned.
 */
using UnityEngine;

namespace Belsavel.Core
{
	public class OneShotAnimationStateMachineBehaviour : StateMachineBehaviour
	{
		public OneShotAnimation controller;

		override public void OnStateExit (Animator animator, AnimatorStateInfo animatorStateInfo, int layerIndex)
		{
			if (controller != null)
			{
				controller.AnimationFinished();
			}
		}
	}
}
