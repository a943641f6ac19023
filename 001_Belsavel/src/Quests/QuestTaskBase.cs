using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Events;
using Belsavel.Game;

namespace Belsavel.Quests
{
	/// <summary>
	/// A quest task that advances on events of type TEvent. An event counts only if it matches the
	/// task's criteria (all of them, or any of them with CriterionType OR; a task with no criteria
	/// takes every event). Progress never goes past the target; a complete task ignores events; a change
	/// of progress is sent to the server as its mode says; the task that completes tells the QuestManager, which completes the quest once all its tasks are.
	/// </summary>
	public abstract class QuestTaskBase<TEvent> : IQuestTask, IEventListener<TEvent>
	{
		protected enum QuestTaskCriterionType
		{
			AND,
			OR,
		}

		protected QuestTaskMessage _taskMessage;
		protected List<IRequirementMatcher> _criteria;
		private readonly IQuest _quest;
		private readonly QuestTaskType _taskType;
		private readonly SendQTChangeEventMode _sendMode;
		private double _progress;

		protected QuestTaskBase(QuestTaskMessage message, IQuest quest, QuestTaskType taskType, SendQTChangeEventMode sendMode)
		{
			_taskMessage = message;
			_quest = quest;
			_taskType = taskType;
			_sendMode = sendMode;
			SetupCriteria();
		}

		public List<IRequirementMatcher> Criteria { get { return _criteria; } }

		protected virtual QuestTaskCriterionType CriterionType { get { return QuestTaskCriterionType.AND; } }

		public virtual bool IsCrossPromoQuestTask { get { return false; } }

		public bool IsComplete { get { return _progress >= GetTarget(); } }

		public QuestTaskMessage GetData()
		{
			return _taskMessage;
		}

		public QuestTaskType GetTaskType()
		{
			return _taskType;
		}

		public double GetTarget()
		{
			return _taskMessage.target;
		}

		public double GetProgress()
		{
			return _progress;
		}

		public int GetProgressAsInt()
		{
			return (int)_progress;
		}

		public void SetProgress(double progress)
		{
			_progress = progress < GetTarget() ? progress : GetTarget();
		}

		public void AddToProgress(int amount)
		{
			SetProgress(_progress + amount);
		}

		protected virtual void SetupCriteria()
		{
			_criteria = new List<IRequirementMatcher>();
		}

		/// <summary>
		/// Counts one occurrence; tasks whose events carry an amount override this.
		/// </summary>
		protected virtual bool HandleReceivedEvent(TEvent eventReceived)
		{
			AddToProgress(1);
			return true;
		}

		/// <summary>
		/// Rebuilds progress from the player's stored totals; true when it changed.
		/// </summary>
		public virtual bool UpdateProgress()
		{
			return false;
		}

		public void AttachToEvents()
		{
			EventManager.AttachListener(this);
		}

		public void DetachFromEvents()
		{
			EventManager.DetachListener(this);
		}

		public void OnEventReceived(TEvent eventReceived)
		{
			if (IsComplete || !MatchesCriteria(eventReceived as IMatchable))
				return;
			// The server hears of the progress as the task's mode says: each change, or the completion.
			if (HandleReceivedEvent(eventReceived) && (_sendMode == SendQTChangeEventMode.AlwaysSend || IsComplete))
				ChangeEventController.Instance.AddChangeEvent(new QuestTaskChangeEventMessage());
			if (IsComplete)
				QuestManager.Instance.HandleTaskComplete(_quest);
		}

		private bool MatchesCriteria(IMatchable matchable)
		{
			if (_criteria == null || _criteria.Count == 0)
				return true;
			if (matchable == null)
				return false;
			bool any = false;
			for (int i = 0; i < _criteria.Count; i++)
			{
				bool matches = _criteria[i].Matches(matchable);
				if (matches && CriterionType == QuestTaskCriterionType.OR)
					return true;
				if (!matches && CriterionType == QuestTaskCriterionType.AND)
					return false;
				any |= matches;
			}
			return any;
		}
	}
}
