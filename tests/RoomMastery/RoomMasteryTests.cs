/*
 * Builds RoomMasteryManager on a small quest map and a game-context store seeded with one room's
 * mastery. It then checks how ExperienceGainedEvent broadcasts move a room up a chain of mastery
 * quests. A child quest's target is a cumulative threshold: 100, 250 and 400. A room with no
 * matching quests, or a chain under a parent with no mastery task, shows how levels are counted.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Events;
using Belsavel.Game;
using Belsavel.Game.Events;
using Belsavel.Game.Quests;
using Belsavel.Game.RoomMastery;
using Belsavel.Quests;
using Xunit;

namespace Belsavel.Tests.RoomMastery
{
	public class RoomMasteryTests
	{
		/// <summary>
		/// Matches the exactTarget "3" criterion on every mastery task, so only this room's
		/// experience counts toward the chain.
		/// </summary>
		const int kRoom = 3;

		/// <summary>
		/// A quest as the quest manager builds it, with one mastery task a target (none: no mastery task).
		/// </summary>
		static Quest MasteryQuest(int id, params double[] targets)
		{
			// One task per target; with no targets the quest has no tasks.
			var tasks = new QuestTaskMessage[targets.Length];
			for (int i = 0; i < targets.Length; i++)
				tasks[i] = new QuestTaskMessage { taskType = AppQuestTaskType.QuestTaskBingoRoomMastery.GetIntValue(), criteria = new[] { new QuestCriterionMessage { exactTarget = "3" } }, target = targets[i] };
			return new Quest(id, new QuestMessage { id = id, tasks = tasks }, AppQuestTaskFactory.CreateTask);
		}

		/// <summary>
		/// A minimal quest map keyed by quest id, where a later quest with the same id replaces the
		/// earlier one. QuestMapReset is never raised here.
		/// </summary>
		class Quests : IQuestManager
		{
			public Dictionary<int, IQuest> QuestMap { get; private set; }
			public event Action QuestMapReset = delegate {};
			public Quests(params IQuest[] quests)
			{
				QuestMap = new Dictionary<int, IQuest>();
				foreach (var quest in quests) QuestMap[quest.Id] = quest;
			}
		}

		/// <summary>
		/// Collects every RoomMasteryGainedEvent broadcast while attached, so a test can check the
		/// previous and gained amounts.
		/// </summary>
		class Gains : IEventListener<RoomMasteryGainedEvent>
		{
			public readonly List<RoomMasteryGainedEvent> Heard = new List<RoomMasteryGainedEvent>();
			public void OnEventReceived(RoomMasteryGainedEvent gained) { Heard.Add(gained); }
			public void AttachToEvents() { EventManager.AttachListener<RoomMasteryGainedEvent>(this); }
			public void DetachFromEvents() { EventManager.DetachListener<RoomMasteryGainedEvent>(this); }
		}

		/// <summary>
		/// A chain of three mastery quests for the room: levels start at 100, 250 and 400 (with a
		/// parent, one level deeper each).
		/// </summary>
		static RoomMasteryManager Mastery(int masteryBefore, Quest parent = null)
		{
			var level1 = MasteryQuest(1, 100);
			var level2 = MasteryQuest(2, 250);
			var level3 = MasteryQuest(3, 400);
			level1.AddChild(level2);
			level2.AddChild(level3);
			var quests = new List<IQuest> { level1, level2, level3 };
			if (parent != null)
			{
				parent.AddChild(level1);
				quests.Add(parent);
			}

			// The store holds the room's mastery before any events, read through the
			// UserRoomMastery key.
			var store = new GameContextStore();
			var map = new UserRoomMasteryMap();
			map.InitGameContextModel(store, "UserRoomMastery", CacheDataType.User);
			store.Send("UserRoomMastery", new UserRoomMasteryListMessage { values = new[] { new UserRoomMasteryMessage { roomId = kRoom, mastery = masteryBefore } } });
			return new RoomMasteryManager(new QuestBasedRoomMasterySchedule(new Quests(quests.ToArray())), map);
		}

		[Fact]
		public void ExperienceEarnedInARoomClimbsTheLevelsOfItsMasteryQuestChain()
		{
			var gains = new Gains();
			gains.AttachToEvents();
			// Worked example: 50 + 130 = 180 passes 100, giving level 1 with 80 into it and 150
			// still needed to reach 250. Adding 300 makes 480, which passes 400, giving level 3.
			var mastery = Mastery(50);
			try
			{
				Assert.Equal(0, mastery.GetMasteryLevel(kRoom));
				Assert.Equal(50, mastery.GetProgressInCurrentMasteryLevel(kRoom));

				EventManager.Broadcast(new ExperienceGainedEvent(130, kRoom));

				Assert.Equal(1, mastery.GetMasteryLevel(kRoom));
				Assert.Equal(80, mastery.GetProgressInCurrentMasteryLevel(kRoom));
				Assert.Equal(150, mastery.GetProgressNeededForNextMasteryLevel(kRoom));
				Assert.Equal(50, gains.Heard[0].PreviousMastery);
				Assert.Equal(130, gains.Heard[0].MasteryGained);

				EventManager.Broadcast(new ExperienceGainedEvent(300, kRoom));

				Assert.Equal(3, mastery.GetMasteryLevel(kRoom));
				Assert.Equal(480, mastery.GetTotalProgress(kRoom));
			}
			finally
			{
				// Disposed in finally because the manager reacts to broadcast experience events
				// that later tests also send.
				mastery.Dispose();
				gains.DetachFromEvents();
			}
		}

		[Fact]
		public void ARoomWithoutMasteryQuestsStaysAtLevelZero()
		{
			var mastery = Mastery(0);
			try
			{
				// Room 4 has no quests with its criterion, so its 500 is kept as total progress
				// while its level stays 0.
				EventManager.Broadcast(new ExperienceGainedEvent(500, kRoom + 1));

				Assert.Equal(0, mastery.GetMasteryLevel(kRoom + 1));
				Assert.Equal(500, mastery.GetTotalProgress(kRoom + 1));
			}
			finally
			{
				mastery.Dispose();
			}
		}

		[Fact]
		public void AQuestWithoutAMasteryTaskStillHandsItsChildrenTheLevelsBelowIt()
		{
			// The task-less parent sits above the chain, pushing each quest one level deeper. A
			// mastery of 700 is past the 400 threshold, which gives level 4 instead of 3.
			var mastery = Mastery(700, MasteryQuest(10));
			try
			{
				Assert.Equal(4, mastery.GetMasteryLevel(kRoom));
			}
			finally
			{
				mastery.Dispose();
			}
		}
	}
}
