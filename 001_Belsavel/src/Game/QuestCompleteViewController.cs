/*
 * Drives the quest completed dialog. Present queues ShowView with ViewPresentationManager, and
 * ShowView creates the dialog prefab, configures its view with this controller as data source and
 * delegate, subscribes to view events and shows it. Showing marks the quest's completion as seen
 * in QuestUIManager, and dismissal unsubscribes and removes ShowView from the queue. The data
 * source properties reread the quest's message on each access and are read by QuestCompleteView
 * during Configure.
 */
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Quests;
using Belsavel.UI;
using UnityEngine;
using Belsavel.Rewards;
using Country = Belsavel.Core.SystemUtils.Country;
using Belsavel.Core.AppConstants;
using Belsavel.Core;
using Belsavel.QuestActions;
using Belsavel.LorreNo;
using System.Collections.Generic;

namespace Belsavel.Game
{
	public class QuestCompleteViewController : IQuestCompleteViewDataSource, IQuestCompleteViewDelegate, IViewEventSubscriber, IViewShowBeginSubscriber, IViewDismissSubscriber
	{
		private const string kPrefabName = "AchievementsCompletedDialog";

		private ReusableDialog _dialog;
		private QuestCompleteView _view;
		private IQuest _quest;

		public QuestCompleteViewController (IQuest quest)
		{
			_quest = quest;
		}

		public static void Present(QuestCompleteViewController controller, ViewPresentation type)
		{
			ViewPresentationManager.Instance.Push(controller.ShowView, type);
		}

		private void ShowView()
		{
			ViewManagerRegistry.MainViewManager.Create(kPrefabName, (ReusableDialog dialog) => {
				_dialog = dialog;
				_view = _dialog.GetComponent<QuestCompleteView>();
				_view.Configure(new QuestCompleteViewConfig
				{
					questCompleteViewDataSource = this,
					questCompleteViewDelegate = this
				});

				_dialog.SubscribeToViewEvents(this);
				_dialog.Show();
			});
		}

		public void OnViewShowBegin(GameObject view)
		{
			QuestUIManager.Instance.MarkQuestCompleteSeen(_quest);
		}

		public void OnViewDismiss(GameObject view)
		{
			_dialog.UnsubscribeToViewEvents(this);
			_view = null;
			ViewPresentationManager.Instance.Remove(ShowView);
		}

		#region IQuestCompleteViewDataSource

		public bool HasRewards
		{
			// Decides whether QuestCompleteView reads the reward label and icon at all; a quest
			// with an empty Rewards collection hides the reward container.
			get { return _quest.Rewards.Count > 0; }
		}

		public bool IsCrossPromoQuest
		{
			get { return _quest.IsCrossPromoQuest; }
		}

		public string QuestCompleteInfo
		{
			get { return string.Format(AppSharedStrings.QuestCompleteInfoLabelFormat, QuestMessage.title); }
		}

		public string QuestRewardLabel
		{
			// Read only when HasRewards is true; a quest without a rewardView gets an empty reward text, like the list row.
			get
			{
				var message = QuestMessage;
				return string.Format(AppSharedStrings.QuestCompleteRewardLabelFormat, message.rewardView != null ? message.rewardView.text : string.Empty);
			}
		}

		public string QuestRewardIconName
		{
			get
			{
				// With no first reward, the icon name is empty; QuestReward is evaluated once for
				// the check and again for the sprite name.
				if (QuestReward == null)
				{
					return string.Empty;
				}

				return QuestReward.DisplaySpriteName();
			}
		}

		public string QuestIconImageOrUrlName
		{
			get
			{
				var iconUrl = QuestMessage.icon;

				// Unlike the list controller, this checks the raw task messages, comparing
				// taskType against the integer values of the two binary task types.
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

		#endregion

		#region private

		private QuestMessage QuestMessage
		{
			get { return _quest.GetData(); }
		}

		IReward QuestReward
		{
			get
			{
				return _quest.Rewards.GetFirst();
			}
		}
		#endregion

		#region IQuestCompleteViewDelegate

		public void OnCloseButtonClicked()
		{
			Dismiss();
		}

		private void Dismiss()
		{
			// Hiding only when _view exists ignores a close that comes before the dialog is
			// created or after it is dismissed.
			if (_view != null)
			{
				_dialog.Hide();
			}
		}
		#endregion
	}
}
