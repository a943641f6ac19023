using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Events;
using Belsavel.Game;
using Belsavel.Game.Events;
using Belsavel.Game.RoomMastery;
using Belsavel.Quests;
using Xunit;

namespace Belsavel.Tests.RoomMastery
{
	public class RoomMasteryTests
	{
		const int kRoom = 3;

		class Store : IGameContextController
		{
			public readonly Dictionary<string, Action<object>> Setters = new Dictionary<string, Action<object>>();
			public void RegisterModel(string key, CacheDataType cacheDataType, Action<object> setData, bool optional) { Setters[key] = setData; }
			public void UnregisterModel(string key, Action<object> setData) { Setters.Remove(key); }
		}

		class Task : IQuestTask
		{
			readonly QuestTaskMessage _message;
			public Task(string roomId, double target) { _message = new QuestTaskMessage { criteria = new[] { new QuestCriterionMessage { exactTarget = roomId } }, target = target }; }
			public QuestTaskMessage GetData() { return _message; }
			public double GetTarget() { return _message.target; }
			public bool IsCrossPromoQuestTask { get { return false; } }
			public bool IsComplete { get { return false; } }
			public QuestTaskType GetTaskType() { return AppQuestTaskType.QuestTaskBingoRoomMastery; }
			public double GetProgress() { return 0; }
			public bool UpdateProgress() { return false; }
			public void AttachToEvents() {}
			public void DetachFromEvents() {}
		}

		class Quest : IQuest
		{
			readonly List<IQuestTask> _masteryTasks = new List<IQuestTask>();
			public Quest(int id, bool isRoot, params IQuestTask[] masteryTasks) { Id = id; Root = isRoot; _masteryTasks.AddRange(masteryTasks); Children = new List<IQuest>(); }
			public int Id { get; private set; }
			public bool Root;
			public List<IQuest> Children { get; private set; }
			public bool IsRoot() { return Root; }
			public List<IQuestTask> Tasks { get { return _masteryTasks; } }
			public List<Belsavel.Rewards.IReward> Rewards { get { return new List<Belsavel.Rewards.IReward>(); } }
			public bool IsCrossPromoQuest { get { return false; } }
			public bool IsNew { get; set; }
			public bool SeenComplete { get; set; }
			public bool IsComplete { get { return false; } }
			public bool IsTimeDependent { get { return false; } }
			public bool IsExpired { get { return false; } }
			public bool HasExpiredView { get { return false; } }
			public QuestMessage GetData() { return new QuestMessage(); }
			public long GetTimeRemaining() { return 0; }
			public bool CanComplete() { return false; }
			public List<IQuestTask> GetTasksWithType(QuestTaskType taskType)
			{
				return taskType.GetIntValue() == AppQuestTaskType.QuestTaskBingoRoomMastery.GetIntValue() ? _masteryTasks : new List<IQuestTask>();
			}
		}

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

		class Gains : IEventListener<RoomMasteryGainedEvent>
		{
			public readonly List<RoomMasteryGainedEvent> Heard = new List<RoomMasteryGainedEvent>();
			public void OnEventReceived(RoomMasteryGainedEvent gained) { Heard.Add(gained); }
			public void AttachToEvents() { EventManager.AttachListener<RoomMasteryGainedEvent>(this); }
			public void DetachFromEvents() { EventManager.DetachListener<RoomMasteryGainedEvent>(this); }
		}

		/// <summary>
		/// A chain of three mastery quests for the room: levels start at 100, 250 and 400.
		/// </summary>
		static RoomMasteryManager Mastery(int masteryBefore, params IQuest[] extraQuests)
		{
			var level1 = new Quest(1, true, new Task("3", 100));
			var level2 = new Quest(2, false, new Task("3", 250));
			var level3 = new Quest(3, false, new Task("3", 400));
			level1.Children.Add(level2);
			level2.Children.Add(level3);
			var quests = new List<IQuest> { level1, level2, level3 };
			quests.AddRange(extraQuests);

			var store = new Store();
			var map = new UserRoomMasteryMap();
			map.InitGameContextModel(store, "UserRoomMastery", CacheDataType.User);
			store.Setters["UserRoomMastery"](new UserRoomMasteryListMessage { values = new[] { new UserRoomMasteryMessage { roomId = kRoom, mastery = masteryBefore } } });
			return new RoomMasteryManager(new QuestBasedRoomMasterySchedule(new Quests(quests.ToArray())), map);
		}

		[Fact]
		public void ExperienceEarnedInARoomClimbsTheLevelsOfItsMasteryQuestChain()
		{
			var gains = new Gains();
			gains.AttachToEvents();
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
		public void AQuestWithoutAMasteryTaskEndsTheChainSoItsChildrenAddNoLevel()
		{
			var gap = new Quest(10, true);
			var after = new Quest(11, false, new Task("3", 600));
			gap.Children.Add(after);
			var mastery = Mastery(700, gap, after);
			try
			{
				Assert.Equal(3, mastery.GetMasteryLevel(kRoom));
			}
			finally
			{
				mastery.Dispose();
			}
		}
	}
}
