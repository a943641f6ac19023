using UnityEngine;

namespace Belsavel.Game
{
	/// <summary>
	/// Base of the app and room state behaviours: turns the animator's state messages into Handle*
	/// calls and keeps the animator of the current state in AnimatorWrapper. A state left by
	/// destroying the behaviour still gets HandleStateExitedOrDestroyed, once.
	/// </summary>
	public abstract class AppStateMachineBehaviour : StateMachineBehaviour
	{
		private AnimatorWrapper _animatorWrapper = new AnimatorWrapper();
		private Animator _boundAnimator;
		private bool _inState;

		protected AnimatorWrapper AnimatorWrapper
		{
			get { return _animatorWrapper; }
		}

		/// <summary>
		/// Each animator gets a wrapper of its own, also when the behaviour was copied from another.
		/// </summary>
		private void Bind(Animator animator)
		{
			if (_boundAnimator != animator)
			{
				_boundAnimator = animator;
				_animatorWrapper = new AnimatorWrapper();
				_animatorWrapper.SetAnimator(animator);
			}
		}

		public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			Bind(animator);
			_inState = true;
			HandleStateEntered();
		}

		public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			Bind(animator);
			HandleStateExit();
			if (_inState)
			{
				_inState = false;
				HandleStateExitedOrDestroyed();
			}
		}

		public override void OnStateMachineEnter(Animator animator, int stateMachinePathHash)
		{
			Bind(animator);
			HandleStateMachineEntered();
		}

		protected virtual void OnDestroy()
		{
			if (_inState)
			{
				_inState = false;
				HandleStateExitedOrDestroyed();
			}
		}

		protected virtual void HandleStateEntered()
		{
		}

		protected virtual void HandleStateExit()
		{
		}

		protected virtual void HandleStateExitedOrDestroyed()
		{
		}

		protected virtual void HandleStateMachineEntered()
		{
		}
	}
}
