/*
 * Drives the new quest goal dialog. Present queues ShowView with ViewPresentationManager, which
 * creates the dialog, configures its view with this controller as data source and delegate,
 * ensures an AndroidBackDefaultHideBehavior component, and shows it. The quest is marked seen once
 * showing ends, and dismissal unsubscribes and removes ShowView from the queue. Every data source
 * value is derived on each access from the quest's message, its intro view and its first task.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.AppConstants;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Quests;
using Belsavel.QuestActions;
using Belsavel.LorreNo;
using Belsavel.UI;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Game
{
	public class QuestIntroViewController : IQuestIntroViewDataSource, IQuestIntroViewDelegate, IViewEventSubscriber, IViewShowEndSubscriber, IViewDismissSubscriber
	{
		private const string kPrefabName = "AchievementNewGoalDialog";

		private ReusableDialog _dialog;
		private QuestIntroView _view;
		private IQuest _quest;

		public QuestIntroViewController (IQuest quest)
		{
			_quest = quest;
		}

		public static void Present(QuestIntroViewController QuestIntroVC, ViewPresentation type)
		{
			ViewPresentationManager.Instance.Push(QuestIntroVC.ShowView, type);
		}

		private void ShowView()
		{
			ViewManagerRegistry.MainViewManager.Create(kPrefabName, (ReusableDialog dialog) => {
				_dialog = dialog;
				_view = _dialog.GetComponent<QuestIntroView>();
				_view.Configure(new QuestIntroViewConfig
				{
					questIntroViewDataSource = this,
					questIntroViewDelegate = this
				});
				_dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();

				_dialog.SubscribeToViewEvents(this);
				_dialog.Show();
			});
		}

		public void OnViewDismiss(GameObject view)
		{
			_dialog.UnsubscribeToViewEvents(this);
			_view = null;
			ViewPresentationManager.Instance.Remove(ShowView);
		}

		public void OnViewShowEnd(GameObject view)
		{
			// This marks the quest itself seen, and does so at show end, whereas the completion
			// controllers mark completion seen at show begin.
			QuestUIManager.Instance.MarkQuestSeen(_quest);
		}

		#region IQuestIntroViewDataSource
		public bool IsFavorPointsReward
		{
			get
			{
				// Both reward flags check the same currency reward for a currency id from the
				// shared constants, so a reward holding both currencies sets both flags.
				return QuestMessage.GetCurrencyReward().ContainsCurrency(GameContextModel<ISharedConstants, SharedConstants>.Instance.FavorCurrencyId);
			}
		}

		public bool IsCashReward
		{
			get
			{
				return QuestMessage.GetCurrencyReward().ContainsCurrency(GameContextModel<ISharedConstants, SharedConstants>.Instance.CashCurrencyId);
			}
		}

		public bool IsCrossPromoQuest
		{
			get { return _quest.IsCrossPromoQuest; }
		}

		public string RewardAmount
		{
			get
			{
				// Reads a single currency amount from the reward and formats it with the default
				// ToString.
				return QuestMessage.GetCurrencyReward().GetSingularCurrencyAmount().Amount.ToString();
			}
		}

		public string GoalMessage
		{
			get { return IntroViewMessage.text; }
		}

		public string GoalIconImageOrUrlName
		{
			get
			{
				var iconUrl = QuestMessage.icon;
				var hasCrossPromoTask = QuestMessage.tasks.Any((QuestTaskMessage taskMessage) =>
					taskMessage.taskType == QuestTaskType.QuestTaskInstallBinary.GetIntValue() ||
					taskMessage.taskType == QuestTaskType.QuestTaskLevelUpBinary.GetIntValue());

				if (IsCrossPromoQuest)
				{
					if (hasCrossPromoTask)
					{
						return LegacyImageUtils.CrossPromoQuestThumbnailImageUrlWithFileName(QuestMessage.icon);
					}
				}

				return iconUrl;
			}
		}

		public string GoalInstructions
		{
			get { return QuestTaskMessage.text; }
		}

		public string GoalActionButtonLabel
		{
			get
			{
				// Label priority is the task's own button text upper-cased, then the go label when
				// the task has an action, then the OK label. Example: empty button text with a
				// non-empty action yields QuestIntroGoButton.
				if (!string.IsNullOrEmpty(QuestTaskMessage.actionButtonText))
				{
					return QuestTaskMessage.actionButtonText.ToUpper();
				}
				else if (!String.IsNullOrEmpty(QuestTaskMessage.action))
				{
					return AppSharedStrings.QuestIntroGoButton;
				}

				return AppSharedStrings.QuestIntroOkButton;
			}
		}

		public long QuestRemainingTime
		{
			get { return _quest.GetTimeRemaining(); }
		}

		public bool IsLimitedTimeEvent
		{
			get { return _quest.IsTimeDependent; }
		}

		#endregion

		#region IQuestIntroViewDelegate

		public void OnCloseButtonClicked()
		{
			Dismiss();
		}

		public void OnActionButtonClicked()
		{
			// Hiding starts before the action is performed; Dismiss does nothing if the view was
			// already dismissed, but the action still runs.
			Dismiss();
			QuestActionManager.Instance.PerformAction(QuestTaskMessage.action);
		}

		private void Dismiss()
		{
			if (_view != null)
			{
				_dialog.Hide();
			}
		}
		#endregion

		#region Private

		private QuestMessage QuestMessage
		{
			get { return _quest.GetData(); }
		}

		private QuestTaskMessage QuestTaskMessage
		{
			get
			{
				// Always uses the first task; GoalInstructions, GoalActionButtonLabel and the
				// action button all read through this property.
				var task = _quest.Tasks.GetFirst();
				return task.GetData();
			}
		}

		private IntroViewMessage IntroViewMessage
		{
			get { return QuestMessage.introView; }
		}
		#endregion

	}
}
