/*
 * Turns the active, newly completed and completed quests into one ordered list of QuestStateInfo
 * entries, each pairing a quest with a state name. GenerateQuestList works on copies of the active
 * list and the completed dictionary. The Prune helpers then split quests into groups in a fixed
 * order: limited-time, cross-promo, just completed, in progress, the remaining active quests, then
 * completed. Each Prune removes what it returns from the working list, so a quest lands in the
 * first group it matches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Belsavel.Quests;
using Belsavel.Core;
using Belsavel.LorreNo;
using Belsavel.UI;

namespace Belsavel.Game
{
	public class QuestStateListModel
	{
		const string kActiveState = "Active";
		const string kCompletedState = "Completed";
		const string kJustCompletedState = "JustCompleted";
		const string kInActiveState = "Inactive";
		const string kCrossPromo = "CrossPromo";
		const string kCrossPromoInstall = "CrossPromoInstall";
		const string kLimitedTimeActiveState = "LimitedTimeActive";
		const string kLimitedTimeInactiveState = "LimitedTimeInactive";

		public QuestStateListModel()
		{
		}

		/// <summary>
		/// Reads only the first task. A cross-promo task reports 1 once it has any progress and 0
		/// otherwise, so progress 3 gives 1 against the target of 1 from TaskTargetProgress. Other
		/// tasks return their raw progress, such as 2 of a target 5.
		/// </summary>
		public double TaskProgress(IQuest quest)
		{
			var firstTask = quest.Tasks.GetFirst();
			
			return firstTask.IsCrossPromoQuestTask ? (firstTask.GetProgress() > 0? 1: 0) : firstTask.GetProgress();
		}

		public double TaskTargetProgress(IQuest quest)
		{
			var firstTask = quest.Tasks.GetFirst();
			
			return firstTask.IsCrossPromoQuestTask ? 1 : firstTask.GetTarget();
		}
			
		public List<QuestStateInfo> GenerateQuestList(List<IQuest> activeQuests, HashSet<IQuest> newlyCompletedQuests, Dictionary<int,IQuest> completedQuests)
		{
			// Copy the quest collections to avoid modifying managers' quest lists.
			activeQuests = new List<IQuest>(activeQuests);
			completedQuests = new Dictionary<int, IQuest>(completedQuests);

			List<QuestStateInfo> result = new List<QuestStateInfo>();

			// Sort the active list by display priority.
			activeQuests.Sort(QuestDisplayComparison);	

			// Add the limited-time quests.	
			var limitedTimeQuests = PruneLimitedTimeQuests(ref activeQuests);

			// Limited-time quests are split off first, so the cross-promo and in-progress passes
			// never see them; each is labelled by whether it has progress.
			for (int i = 0; i < limitedTimeQuests.Count; i++)
			{
				var quest = limitedTimeQuests[i];
				var limitedTimeState = GetQuestLimitedTimeActiveState(quest);
				var questStateInfo = new QuestStateInfo(limitedTimeState, quest);

				result.Add(questStateInfo);
			}

			// Add the cross promo quests.
			var crossPromos = PruneCrossPromotionQuests(ref activeQuests);

			for (int crossPromoIndex = 0; crossPromoIndex < crossPromos.Count; crossPromoIndex++)
			{
				var crossPromoState = GetCrossPromoStateForQuest(crossPromos[crossPromoIndex]);
				result.Add(new QuestStateInfo(crossPromoState, crossPromos[crossPromoIndex]));
			}

			// Add just completed quests.
			var justCompletedQuests = PruneNewlyCompletedQuests(newlyCompletedQuests);
			// A HashSet has no order of its own, so this group is sorted here.
			justCompletedQuests.Sort(QuestDisplayComparison);

			IEnumerator<IQuest> questEnumerator = justCompletedQuests.GetEnumerator();
			while (questEnumerator.MoveNext())
			{
				result.Add(new QuestStateInfo(kJustCompletedState, questEnumerator.Current));

				// Remove from the completedQuests.
				if (completedQuests.ContainsKey(questEnumerator.Current.Id))
				{
					// Removing the Id from the local copy keeps a just-completed quest from
					// appearing again in the Completed group at the end.
					completedQuests.Remove(questEnumerator.Current.Id);
				}
			}

			// Add quests in progress.
			var questsInProgress = PruneInProgressQuests(ref activeQuests);

			for (int index = 0; index < questsInProgress.Count; index++)
			{
				result.Add(new QuestStateInfo(kActiveState, questsInProgress[index]));
			}

			// Add the quests that remain in the active list (Inactive)
			for( int i=0;i<activeQuests.Count;i++)
			{
				// These quests failed QuestHasProgress in the pass above, so GetQuestActiveState
				// normally labels them Inactive.
				var quest = activeQuests[i];
				var activeState = GetQuestActiveState(quest);
				var questStateInfo = new QuestStateInfo(activeState, activeQuests[i]);

				result.Add(questStateInfo);
			}

			// Add completed quests last.
			var completedQuestsPruned = PruneCompletedQuests(completedQuests);
			// Dictionary values have no set order, so this group is sorted before it is appended.
			completedQuestsPruned.Sort(QuestDisplayComparison);

			var completedQuestsEnumerator = completedQuestsPruned.GetEnumerator();
			while (completedQuestsEnumerator.MoveNext())
			{
				result.Add(new QuestStateInfo(kCompletedState, completedQuestsEnumerator.Current));
			}

			return result;
		}

		/// <summary>
		/// Where must run before RemoveAll: the matches are collected first and then removed from
		/// the same list object the caller holds. The limited-time and in-progress prunes work the
		/// same way.
		/// </summary>
		List<IQuest> PruneCrossPromotionQuests(ref List<IQuest> activeQuests)
		{
			var crossPromos = activeQuests.Where(QuestIsCrossPromo);
			activeQuests.RemoveAll(QuestIsCrossPromo);

			return crossPromos;
		}

		List<IQuest> PruneLimitedTimeQuests(ref List<IQuest> activeQuests)
		{
			var limitedTimeQuests = activeQuests.Where(QuestIsLimitedTime);
			activeQuests.RemoveAll(QuestIsLimitedTime);

			return limitedTimeQuests;
		}

		List<IQuest> PruneInProgressQuests(ref List<IQuest> activeQuests)
		{
			var inProgressQuests = activeQuests.Where(QuestHasProgress);
			activeQuests.RemoveAll(QuestHasProgress);

			return inProgressQuests;
		}

		// This function has side effects.
		List<IQuest> PruneNewlyCompletedQuests(HashSet<IQuest> quests)
		{
			// Remove all cross-promo quests.
			quests.RemoveWhere(QuestIsCrossPromo);
			// RemoveWhere acts on the caller's set itself, so its cross-promo quests are gone
			// after this call. The rest are copied into a list so they can be sorted.
			return new List<IQuest>(quests);
		}

		List<IQuest> PruneCompletedQuests(Dictionary<int, IQuest> quests)
		{
			var copyOfIQuests = new List<IQuest>(quests.Values);

			copyOfIQuests.RemoveAll(QuestIsCrossPromo);

			return copyOfIQuests;
		}
			
		bool QuestIsCrossPromo(IQuest quest)
		{
			return quest.IsCrossPromoQuest;
		}
			
		bool QuestHasInstallQuest(IQuest iQuest)
		{
			for( int i=0;i<iQuest.Tasks.Count; ++i)
			{
				var task = iQuest.Tasks[i];
				if(task is InstallBinaryQuestTask)
				{
					return true;
				}
			}
			return false;
		}
			
		bool QuestHasLevelUpQuest( IQuest iQuest)
		{
			for (int i=0; i<iQuest.Tasks.Count; ++i)
			{
				var task = iQuest.Tasks[i];
				if (task is global::Belsavel.Quests.LevelUpBinaryQuestTask)
				{
					return true;
				}
			}

			return false;
		}
	
		/// <summary>
		/// A quest is limited-time only when it is time-dependent and its first task is not a
		/// cross-promo task.
		/// </summary>
		bool QuestIsLimitedTime(IQuest quest)
		{
			var firstQuest = quest.Tasks.GetFirst();

			if (firstQuest.IsCrossPromoQuestTask)
				return false;

			if (!quest.IsTimeDependent)
				return false;

			return true;
		}

		bool QuestHasProgress(IQuest quest)
		{
			return TaskProgress(quest) > 0;
		}

		string GetQuestActiveState(IQuest quest)
		{
			if (QuestHasProgress(quest))
				return kActiveState;

			return kInActiveState;
		}

		string GetQuestLimitedTimeActiveState(IQuest quest)
		{
			if (QuestHasProgress(quest))
				return kLimitedTimeActiveState;
			
			return kLimitedTimeInactiveState;
		}

		/// <summary>
		/// The install check wins, so a quest with both install and level-up tasks gets
		/// CrossPromoInstall. A quest with neither falls back to the LimitedTimeActive state name.
		/// </summary>
		string GetCrossPromoStateForQuest(IQuest iQuest)
		{
			if(QuestHasInstallQuest(iQuest))
			{
				return kCrossPromoInstall;
			}
			else if(QuestHasLevelUpQuest(iQuest))
			{
				return kCrossPromo;
			}
			else
			{
				return kLimitedTimeActiveState;
			}
		}

		/// <summary>
		/// Lower displayPriority sorts first, and equal priorities fall back to ascending Id. For
		/// example, Ids 7 and 4 give 3, so quest 4 comes first.
		/// </summary>
		int QuestDisplayComparison(IQuest questOne, IQuest questTwo)
		{
			var questOneMessage = questOne.GetData();
			var questTwoMessage = questTwo.GetData();
			if (questOneMessage.displayPriority < questTwoMessage.displayPriority)
				return -1;
			else if (questOneMessage.displayPriority > questTwoMessage.displayPriority)
				return 1;
			else
				return questOne.Id - questTwo.Id;
		}
	}
}
