using UnityEngine;
using System;

namespace Belsavel.Core
{
	/// <summary>
	/// When applied to a GameObject, sets up an animator to play an animation for it, and then destroy itself.
	/// The animation stops and this component destroys itself when "AnimationFinished" is called,
	/// which the OneShotAnimationStateMachineBehaviour does when its state exits.
	/// </summary>
	public class OneShotAnimation : MonoBehaviour
	{
		public string animationControllerPath;
		private Animator _animator;
		
		
		// Use this for initialization
		private void Awake ()
		{
			_animator = gameObject.AddComponent<Animator>();
		}

		// Clean up component members
		private void OnDestroy ()
		{
			if (_animator != null)
			{
				UnityEngine.Object.Destroy(_animator);
			}
		}


		/// <summary>
		/// Start playing the animation loaded from animationControllerPath.
		/// Destroys this component if there isn't a valid Animator, controller or state machine behaviour.
		/// </summary>
		public void Play ()
		{
			if (_animator == null)
			{
				Destroy(this);
				return;
			}
			if (animationControllerPath == null)
			{
				Destroy(this);
				return;
			}
			
			// A null path destroys the component, and so does a path that does not load a
			// controller.
			RuntimeAnimatorController clip = (RuntimeAnimatorController)Resources.Load(animationControllerPath, typeof(RuntimeAnimatorController));
			
			if(clip == null)
			{
				Destroy(this);
				return;
			}
			
			// Bug in animations. Its weird that it needs a new clip each time, but its way easier than this: http://forum.unity3d.com/threads/78117-Animate-the-Animation-variables
			_animator.runtimeAnimatorController = Instantiate(clip);

			OneShotAnimationStateMachineBehaviour[] behaviours = _animator.GetBehaviours<OneShotAnimationStateMachineBehaviour>();
			// Exactly one completion behaviour must exist, otherwise nothing would call
			// AnimationFinished and the component would never clean up.
			if (behaviours.Length != 1)
			{
				Destroy(this);
				return;
			}

			behaviours[0].controller = this;
		}
		
		/// <summary>
		/// Call this when you want the animation to stop playing, and then destroy this component.
		/// </summary>
		public void AnimationFinished()
		{
			Destroy(this);
		}
	}
}
