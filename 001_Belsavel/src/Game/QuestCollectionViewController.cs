/*
 * Feeds the quest list screen. The constructor subscribes to the collection view and builds a
 * snapshot of quest rows from the visible quests, the newly completed quests and the completed
 * quests. ReloadData then hands this object to the view as both data provider and element callback
 * subscriber. For each row, the view asks for the count and sizes, calls OnSetupElement to turn a
 * QuestStateInfo into a QuestItemViewConfig, and calls OnCleanupElement when the row is cleaned
 * up. Rows report presses back through OnActionPressed with their index, and HandleOnDismiss
 * unsubscribes and clears the newly completed quests held by QuestUIManager.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Quests;
using Belsavel.Quests.Collections;
using Belsavel.QuestActions;
using Belsavel.LorreNo;
using Belsavel.UI;

namespace Belsavel.Game
{
	public class QuestCollectionViewController : IQuestItemViewDelegate, ICollectionElementDataProvider<QuestStateInfo>, ICollectionElementCallbackSubscriber, ICollectionViewCallbackSubscriber, ICollectionViewDataProvider
	{
		private QuestCollectionView _collectionView;
		private List<QuestStateInfo> _questList = new List<QuestStateInfo>();
		private QuestStateListModel _questStateListModel;

		public QuestCollectionViewController(QuestCollectionView inView)
		{
			_collectionView = inView;
			_collectionView.Subscribe(this);
			_questStateListModel = new QuestStateListModel();
			// The list is built only here; ReloadData reconfigures the view against this same
			// snapshot.
			_questList = _questStateListModel.GenerateQuestList(VisibleQuestList.Instance.QuestList, QuestUIManager.Instance.NewlyCompletedQuests, QuestManager.Instance.GetCompletedQuests());
		}

		public void ReloadData()
		{
			_collectionView.Configure(new QuestCollectionViewConfig()
			{
				elementCallbackSubscriber = this,
				dataProvider = this
			});
		}

		public void HandleOnDismiss()
		{
			_collectionView.Unsubscribe(this);
			// Newly completed quests are fed into the list at construction, so clearing them on
			// dismiss keeps the next list from receiving them again.
			QuestUIManager.Instance.ClearCompletedQuests();
		}

		public void OnCollectionLayoutComplete(ICollectionView collectionView)
		{
			_collectionView.ResetScrollView();
		}

		public void OnSetupElement(ICollectionViewElement element)
		{
			var questItemView = element as QuestItemView;
			// GetElementData always returns a row with a quest object; an out-of-range index
			// yields a NullQuest row.
			var questInfo = GetElementData(element.Index);
			var questMessage = questInfo.quest.GetData();
			var rewardDisplay = string.Empty;
			var detailText = string.Empty;

			if (questMessage.detailsView != null)
			{
				detailText = questMessage.detailsView.text;
			}

			if (questMessage.rewardView != null)
			{
				// Reward text is formatted only when a rewardView exists; otherwise the row gets
				// an empty reward label.
				rewardDisplay = string.Format(AppSharedStrings.QuestCompleteRewardLabelFormat, questMessage.rewardView.text);
			}

			var questIcon = GetQuestIconFromQuestInfo(questInfo);

			questItemView.Configure(new QuestItemViewConfig()
			{
				Title = questMessage.title,
				DetailInfo = detailText,
				RewardInfo = rewardDisplay,
				ImageOrUrlName = questIcon,
				ShouldLoadImageFromUrl = questIcon.CheckValidURL(),
				Progress = GetProgressDisplayLabel(questInfo.quest),
				StateTrigger = questInfo.stateTrigger,
				LimitedTimeRemaining = questInfo.quest.GetTimeRemaining(),
				ViewDelegate = this
			});
		}

		public void OnCleanupElement(ICollectionViewElement element)
		{
			var questItemView = element as QuestItemView;
			questItemView.Cleanup();
		}

		public int GetElementsCount()
		{
			return _questList.Count;
		}

		public string GetElementName(int index)
		{
			return "AchievementsRowView";
		}

		public string GetStandinName(int index)
		{
			return "----------";
		}

		public Size GetElementSize(int index)
		{
			return new Size(880f, 110f);
		}

		public Size GetElementMinSize(int index)
		{
			return new Size(880f, 110f);
		}

		public int GetElementFlexibleWidth(int index)
		{
			return 0;
		}

		public int GetElementFlexibleHeight(int index)
		{
			return 0;
		}

		/// <summary>
		/// Bounds-checked with ContainsIndex; an invalid index returns a row with an empty trigger
		/// and a NullQuest instead of throwing.
		/// </summary>
		public QuestStateInfo GetElementData(int index)
		{
			if (!_questList.ContainsIndex(index))
			{
				return new QuestStateInfo(string.Empty, new NullQuest());
			}

			return _questList[index];
		}

		/// <summary>
		/// Returns without acting for an out-of-range row, a quest with no tasks, or a first task
		/// without an action; only the first task's action is used here.
		/// </summary>
		public void OnActionPressed(int rowPressedIndex)
		{
			if (!_questList.ContainsIndex(rowPressedIndex))
			{
				return;
			}

			var questInfo = _questList[rowPressedIndex];
			var task = questInfo.quest.Tasks.GetFirst();

			if (task == null)
			{
				return;
			}

			var taskMessage = task.GetData();
			var action = taskMessage.action;

			if (string.IsNullOrEmpty(action))
			{
				return;
			}

			QuestActionManager.Instance.PerformAction(action);
		}

		private string GetProgressDisplayLabel(IQuest quest)
		{
			if (quest.IsCrossPromoQuest)
			{
				return AppSharedStrings.QuestXpromoIncompleteProgressText;
			}

			// Example: with TaskProgress 3 and TaskTargetProgress 10, the label is GeneralProgress
			// formatted with 3 and 10.
			return string.Format(AppSharedStrings.GeneralProgress, _questStateListModel.TaskProgress(quest), _questStateListModel.TaskTargetProgress(quest));
		}

		private string GetQuestIconFromQuestInfo(QuestStateInfo questInfo)
		{
			var iconUrl = questInfo.quest.GetData().icon;

			// A cross-promo quest that has an install-binary or level-up-binary task gets its icon
			// name turned into a cross-promo thumbnail URL; every other quest keeps the raw icon
			// value.
			var hasCrossPromoTask = questInfo.quest.Tasks.Any(task =>
				task.GetTaskType() == QuestTaskType.QuestTaskInstallBinary ||
				task.GetTaskType() == QuestTaskType.QuestTaskLevelUpBinary);

			if (questInfo.quest.IsCrossPromoQuest)
			{
				if (hasCrossPromoTask)
				{
					return LegacyImageUtils.CrossPromoQuestThumbnailImageUrlWithFileName(iconUrl);
				}
			}

			return iconUrl;
		}
	}
}
