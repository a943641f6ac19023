/*
 * Runs the app's bonus-daub and chest-opening quest tasks against events broadcast through
 * EventManager. Start resets the quest manager to a single quest holding the one task given and
 * returns that task, whose progress the tests then read. Bonus daubs count only on the tile kinds
 * listed in the criteria, and stop counting once the quest is done. A chest opening with a count
 * of zero adds nothing.
 */
using Belsavel.Core.GameContext;
using Belsavel.Events;
using Belsavel.Game;
using Belsavel.Game.Events;
using Belsavel.Game.Quests;
using Belsavel.Quests;
using Belsavel.Tests.Start;
using Xunit;

namespace Belsavel.Tests.Quests
{
	public class BonusDaubAndChestQuestTaskTests
	{
		/// <summary>The quest manager holding only quest 1 with the one task given.</summary>
		static IQuestTask Start(QuestTaskMessage task)
		{
			StartHelpers.StartControllers(1);
			// The event hub outlives the scene: the quests of an earlier test stop listening first.
			QuestManager.Instance.ResetQuests(new QuestMessage[0], AppQuestTaskFactory.CreateTask);
			// After this reset quest 1 is the only quest, so Tasks[0] is the task passed in.
			QuestManager.Instance.ResetQuests(new[] { new QuestMessage { id = 1, tasks = new[] { task } } }, AppQuestTaskFactory.CreateTask);
			return QuestManager.Instance.LoadQuestById(1).Tasks[0];
		}

		[Fact]
		public void BonusDaubsCountOnlyOnTheListedTileKindsUntilTheQuestIsDone()
		{
			IQuestTask task = Start(new QuestTaskMessage
			{
				taskType = AppQuestTaskType.QuestTaskBingoBonusDaubByType.GetIntValue(),
				target = 5,
				criteria = new[] { new QuestCriterionMessage { exactTarget = "3" }, new QuestCriterionMessage { exactTarget = "7" } },
			});

			// Kind 3 is listed and adds 2; kind 5 is not listed, so its 4 daubs are ignored.
			EventManager.Broadcast(new BonusDaubByTypeEvent(3, 2));
			EventManager.Broadcast(new BonusDaubByTypeEvent(5, 4));
			Assert.Equal(2, task.GetProgress());
			// Kind 7 adds 3, reaching the target of 5 and completing the quest; the later 1 on
			// kind 3 no longer counts, so progress stays at 5.
			EventManager.Broadcast(new BonusDaubByTypeEvent(7, 3));
			EventManager.Broadcast(new BonusDaubByTypeEvent(3, 1));

			Assert.Equal(5, task.GetProgress());
			Assert.True(QuestManager.Instance.LoadQuestById(1).IsComplete);
		}

		[Fact]
		public void OpenedChestsCountAndAnEmptyOpeningDoesNot()
		{
			IQuestTask task = Start(new QuestTaskMessage { taskType = AppQuestTaskType.QuestTaskBingoTotalChestsOpened.GetIntValue(), target = 3 });

			// An opening with a count of 0 leaves progress at 0; the second opening adds 2, one
			// short of the target of 3.
			EventManager.Broadcast(new ChestOpenedEvent(101, 0));
			EventManager.Broadcast(new ChestOpenedEvent(101, 2));

			Assert.Equal(2, task.GetProgress());
			Assert.False(task.IsComplete);
		}
	}
}
