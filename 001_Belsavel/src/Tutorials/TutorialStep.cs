using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Tutorials
{
	/// <summary>
	/// One step of a tutorial. On entering, each action starts once its DelayMs has passed; the
	/// step is finished when every action has started, finished loading and met its exit
	/// condition. On exit each started action ends (ITutorialAction.RevertsOnEnded is left to the
	/// action's own OnActionEnded).
	/// </summary>
	public class TutorialStep : ITutorialStep
	{
		private readonly List<ITutorialAction> _actions = new List<ITutorialAction>();
		private readonly List<ITutorialAction> _startedActions = new List<ITutorialAction>();
		private float _enterTime;

		public TutorialStep(int stepId, float delay, bool isCheckpoint)
		{
			StepId = stepId;
			Delay = delay;
			IsCheckpoint = isCheckpoint;
		}

		public int StepId { get; private set; }
		public float Delay { get; private set; }
		public bool IsCheckpoint { get; private set; }

		public void AddAction(ITutorialAction action)
		{
			_actions.Add(action);
		}

		public void OnStepEnter()
		{
			_startedActions.Clear();
			_enterTime = Time.time;
			StartDueActions();
		}

		public void OnUpdate()
		{
			StartDueActions();
		}

		public bool IsFinished()
		{
			if (_startedActions.Count < _actions.Count)
			{
				return false;
			}
			for (int i = 0; i < _actions.Count; i++)
			{
				if (!_actions[i].IsFinishedLoading() || !_actions[i].IsExitConditionMet())
				{
					return false;
				}
			}
			return true;
		}

		public void OnStepExit()
		{
			for (int i = 0; i < _startedActions.Count; i++)
			{
				_startedActions[i].OnActionEnded();
			}
			_startedActions.Clear();
		}

		private void StartDueActions()
		{
			float elapsedMs = (Time.time - _enterTime) * 1000f;
			for (int i = 0; i < _actions.Count; i++)
			{
				ITutorialAction action = _actions[i];
				if (!_startedActions.Contains(action) && elapsedMs >= action.DelayMs)
				{
					_startedActions.Add(action);
					action.OnActionStarted();
				}
			}
		}
	}
}
