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
	/// <summary>Bingo quest tasks made by the app's task factory, fed the events a round's end broadcasts (PostGameStateMachineBehaviour).</summary>
	public class BingoQuestTaskTests
	{
		static QuestMessage Quest(int id, QuestTaskType type, params QuestCriterionMessage[] criteria)
		{
			return new QuestMessage { id = id, tasks = new[] { new QuestTaskMessage { taskType = type.GetIntValue(), target = 1000, criteria = criteria } } };
		}

		static double Progress(QuestManager manager, int questId)
		{
			return manager.LoadQuestById(questId).Tasks[0].GetProgress();
		}

		[Fact]
		public void ARoundsEventsAdvanceEachTaskByItsOwnRule()
		{
			// A new player: no totals for the tasks to start from (an earlier test's player goes with the scene).
			StartHelpers.StartControllers(1);
			QuestManager manager = QuestManager.Instance;
			manager.ResetQuests(new QuestMessage[0], AppQuestTaskFactory.CreateTask);
			manager.ResetQuests(new[]
			{
				Quest(1, AppQuestTaskType.QuestTaskBingoCashPerGame),
				Quest(2, AppQuestTaskType.QuestTaskBingoPowerUpUseByTypeLevel, new QuestCriterionMessage { exactTarget = "2", level = 3 }),
				Quest(3, AppQuestTaskType.QuestTaskBingoBeforeBallsCalledNumTimes, new QuestCriterionMessage { level = 20 }),
				Quest(4, AppQuestTaskType.QuestTaskBingoHaveRankNumTimes, new QuestCriterionMessage { level = 2 }),
				Quest(5, AppQuestTaskType.QuestTaskBingoTotalBingo),
			}, AppQuestTaskFactory.CreateTask);
			try
			{
				// Two rounds' ends.
				EventManager.Broadcast(new PowerUpUseByTypeEvent(2, 3, 1));
				EventManager.Broadcast(new PowerUpUseByTypeEvent(2, 1, 4));
				EventManager.Broadcast(new PowerUpUseByTypeEvent(5, 3, 1));
				EventManager.Broadcast(new BingoWinCalledRankEvent(1));
				EventManager.Broadcast(new BingoWinCalledRankEvent(3));
				EventManager.Broadcast(new BingoBallIndexCalledEvent(15));
				EventManager.Broadcast(new BingoBallIndexCalledEvent(25));
				EventManager.Broadcast(new CashPerGameEvent(300, 101));
				EventManager.Broadcast(new TotalBingoEvent(2, 101));
				EventManager.Broadcast(new PowerUpUseByTypeEvent(2, 0, 2));
				EventManager.Broadcast(new BingoWinCalledRankEvent(2));
				EventManager.Broadcast(new BingoBallIndexCalledEvent(20));
				EventManager.Broadcast(new CashPerGameEvent(200, 101));
				EventManager.Broadcast(new TotalBingoEvent(1, 101));

				// The best cash in one game, not the sum.
				Assert.Equal(300, Progress(manager, 1));
				// Power-up 2 at level 3, or used at no particular level.
				Assert.Equal(3, Progress(manager, 2));
				// Bingos at ball 20 or before, and at rank 2 or better: as the player's totals count them at login.
				Assert.Equal(2, Progress(manager, 3));
				Assert.Equal(2, Progress(manager, 4));
				Assert.Equal(3, Progress(manager, 5));
			}
			finally
			{
				manager.ResetQuests(new QuestMessage[0], AppQuestTaskFactory.CreateTask);
			}
		}
	}
}
