/*
 * Runs a tutorial's steps on a coroutine. PlayFromStep starts RunSteps at a chosen step, and
 * RunSteps enters, updates and exits each step in list order. Stop ends the coroutine and exits
 * whichever step is current. IsPlaying depends only on _coroutine, which RunSteps clears itself
 * when it reaches the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Tutorials
{
	/// <summary>
	/// A tutorial: its steps run one after another, each entered after its Delay in seconds and
	/// left once it is finished (checked every frame). Passing the last step completes the
	/// tutorial. AddAction adds to the step added last.
	/// </summary>
	public class Tutorial : ITutorial
	{
		private readonly List<ITutorialStep> _steps = new List<ITutorialStep>();
		private CoroutineHelper _coroutine;
		private ITutorialStep _currentStep;

		public event Action<ITutorial> TutorialStarted = delegate {};
		public event Action<ITutorial, ITutorialStep> TutorialAdvancedToStep = delegate {};
		public event Action<ITutorial> TutorialSkipped = delegate {};
		public event Action<ITutorial> TutorialCancelled = delegate {};
		public event Action<ITutorial> TutorialComplete = delegate {};

		public Tutorial(int tutorialId)
		{
			TutorialId = tutorialId;
		}

		public int TutorialId { get; private set; }

		public void AddStep(ITutorialStep step)
		{
			_steps.Add(step);
		}

		public void AddAction(ITutorialAction action)
		{
			// At least one step must be added first; on an empty list the index is -1 and List
			// throws ArgumentOutOfRangeException.
			_steps[_steps.Count - 1].AddAction(action);
		}

		public void Play()
		{
			if (_steps.Count > 0)
			{
				PlayFromStep(_steps[0].StepId);
			}
		}

		public bool PlayFromStep(int stepId)
		{
			int index = _steps.FindIndex(step => step.StepId == stepId);
			// An unknown step id is refused, and so is a start while a run is already going; both
			// return false without raising TutorialStarted.
			if (index < 0 || IsPlaying())
			{
				return false;
			}

			TutorialStarted(this);
			_coroutine = CoroutineHelper.StartCoroutine(RunSteps(index));
			return true;
		}

		public void Stop()
		{
			if (_coroutine != null)
			{
				_coroutine.Stop();
				_coroutine = null;
			}
			if (_currentStep != null)
			{
				_currentStep.OnStepExit();
				_currentStep = null;
			}
		}

		public void Cancel()
		{
			Stop();
			// TutorialCancelled is raised even when nothing was playing.
			TutorialCancelled(this);
		}

		public bool IsPlaying()
		{
			return _coroutine != null;
		}

		private IEnumerator RunSteps(int firstIndex)
		{
			for (int i = firstIndex; i < _steps.Count; i++)
			{
				ITutorialStep step = _steps[i];
				if (step.Delay > 0f)
				{
					yield return new WaitForSeconds(step.Delay);
				}

				_currentStep = step;
				step.OnStepEnter();
				TutorialAdvancedToStep(this, step);
				// IsFinished is checked before each frame wait and OnUpdate runs after it, so a
				// step is first updated on the frame after it was entered.
				while (!step.IsFinished())
				{
					yield return null;
					step.OnUpdate();
				}
				step.OnStepExit();
				_currentStep = null;
			}

			// _coroutine is cleared before TutorialComplete, so handlers already see IsPlaying as
			// false and can start a new run.
			_coroutine = null;
			TutorialComplete(this);
		}
	}
}
