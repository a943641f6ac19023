/*
 * Builds chains of cross-promo quests, each finished by one BingoCrossPromoGamePlayedEvent, and
 * checks QuestManager's bookkeeping. Completing a root fires OnQuestComplete, starts its child and
 * moves the visible list on to that child. A child does not hear the event that finished its
 * parent. An expired quest is hidden. Resetting the quests detaches the old quest objects, so only
 * the new ones make progress.
 */
using System.Collections.Generic;
using Belsavel.Core.GameContext;
using Belsavel.Events;
using Belsavel.Game;
using Belsavel.Game.CrossPromo;
using Belsavel.Game.Quests;
using Belsavel.Quests;
using Belsavel.Quests.Collections;
using Belsavel.Tests.Start;
using Xunit;

namespace Belsavel.Tests.Quests
{
	public class QuestManagerTests
	{
		/// <summary>A quest with one cross-promo task: playing through the cross-promo finishes it.</summary>
		static QuestMessage CrossPromoQuest(int id, int parentId, long endTime = 0)
		{
			return new QuestMessage
			{
				id = id,
				parentId = parentId,
				endTime = endTime,
				tasks = new[] { new QuestTaskMessage { taskType = AppQuestTaskType.QuestTaskBingoXPromo.GetIntValue(), target = 1 } }
			};
		}

		/// <summary>
		/// Returns the shared QuestManager holding only the given quests, after StartControllers(1)
		/// has run.
		/// </summary>
		static QuestManager Reset(params QuestMessage[] quests)
		{
			StartHelpers.StartControllers(1);
			// The event hub outlives the scene: the quests of an earlier test stop listening first.
			QuestManager manager = QuestManager.Instance;
			manager.ResetQuests(new QuestMessage[0], AppQuestTaskFactory.CreateTask);
			manager.ResetQuests(quests, AppQuestTaskFactory.CreateTask);
			return manager;
		}

		[Fact]
		public void FinishingAQuestCompletesItAndStartsTheNextInItsChain()
		{
			QuestManager manager = Reset(CrossPromoQuest(1, 0), CrossPromoQuest(2, 1));
			var completed = new List<int>();
			var started = new List<int>();
			System.Action<IQuest> onComplete = q => completed.Add(q.Id);
			System.Action<IQuest> onStart = q => started.Add(q.Id);
			QuestManager.OnQuestComplete += onComplete;
			QuestManager.OnQuestStarted += onStart;
			try
			{
				// Before any event only the root is visible; its child waits for it.
				Assert.Equal(new[] { 1 }, VisibleQuestList.Instance.QuestList.ConvertAll(q => q.Id));

				EventManager.Broadcast(new BingoCrossPromoGamePlayedEvent());

				Assert.Equal(new[] { 1 }, completed);
				Assert.Equal(new[] { 2 }, started);
				// Quest 1 is the only key in the completed-quest map, while quest 2 runs as a
				// child rather than a root.
				Assert.Equal(new[] { 1 }, new List<int>(manager.GetCompletedQuests().Keys));
				Assert.Equal(new[] { 2 }, VisibleQuestList.Instance.QuestList.ConvertAll(q => q.Id));
				Assert.False(manager.LoadQuestById(2).IsRoot());
			}
			finally
			{
				QuestManager.OnQuestComplete -= onComplete;
				QuestManager.OnQuestStarted -= onStart;
			}
		}

		[Fact]
		public void AQuestWhoseParentIsNotCompleteIgnoresItsEvents()
		{
			QuestManager manager = Reset(CrossPromoQuest(1, 0), CrossPromoQuest(2, 1));

			EventManager.Broadcast(new BingoCrossPromoGamePlayedEvent());

			// One event finishes the root only; its child starts afterwards and has not heard it.
			Assert.False(manager.LoadQuestById(2).IsComplete);
		}

		[Fact]
		public void AnExpiredQuestIsNotVisible()
		{
			// Quest 1 has an endTime of 1, already past, so only quest 3 is visible.
			Reset(CrossPromoQuest(1, 0, endTime: 1), CrossPromoQuest(3, 0));

			Assert.Equal(new[] { 3 }, VisibleQuestList.Instance.QuestList.ConvertAll(q => q.Id));
		}

		[Fact]
		public void ResettingTheQuestsDetachesTheOldTasks()
		{
			QuestManager manager = Reset(CrossPromoQuest(1, 0));
			IQuest old = manager.LoadQuestById(1);

			// Loading the same id again yields a new quest object: the event completes that one,
			// while the object taken before the reset stays unfinished.
			manager.ResetQuests(new[] { CrossPromoQuest(1, 0) }, AppQuestTaskFactory.CreateTask);
			EventManager.Broadcast(new BingoCrossPromoGamePlayedEvent());

			Assert.False(old.IsComplete);
			Assert.True(manager.LoadQuestById(1).IsComplete);
		}
	}
}
