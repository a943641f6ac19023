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

		class Gains : IEventListener<RoomMasteryGainedEvent>
		{
			public readonly List<RoomMasteryGainedEvent> Heard = new List<RoomMasteryGainedEvent>();
			public void OnEventReceived(RoomMasteryGainedEvent gained) { Heard.Add(gained); }
			public void AttachToEvents() { EventManager.AttachListener<RoomMasteryGainedEvent>(this); }
			public void DetachFromEvents() { EventManager.DetachListener<RoomMasteryGainedEvent>(this); }
		}

		static QuestMessage MasteryQuest(int id, int parentId, string roomId, double target)
		{
			var task = new QuestTaskMessage
			{
				taskType = AppQuestTaskType.QuestTaskBingoRoomMastery.GetIntValue(),
				criteria = new[] { new QuestCriterionMessage { exactTarget = roomId } },
				target = target,
			};
			return new QuestMessage { id = id, parentId = parentId, tasks = new[] { task } };
		}

		/// <summary>
		/// A chain of three mastery quests for the room: levels start at 100, 250 and 400.
		/// </summary>
		static RoomMasteryManager Mastery(int masteryBefore, params QuestMessage[] extraQuests)
		{
			Engine.Reset();
			var quests = new List<QuestMessage> { MasteryQuest(1, 0, "3", 100), MasteryQuest(2, 1, "3", 250), MasteryQuest(3, 2, "3", 400) };
			quests.AddRange(extraQuests);
			// The mastery tasks only give the schedule its levels here, so an inert task stands in.
			QuestManager.Instance.ResetQuests(quests, (message, quest) => new LevelUpBinaryQuestTask(message));

			var store = new Store();
			var map = new UserRoomMasteryMap();
			map.InitGameContextModel(store, "UserRoomMastery", CacheDataType.User);
			store.Setters["UserRoomMastery"](new UserRoomMasteryListMessage { values = new[] { new UserRoomMasteryMessage { roomId = kRoom, mastery = masteryBefore } } });
			return new RoomMasteryManager(new QuestBasedRoomMasterySchedule(QuestManager.Instance), map);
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
			var gap = new QuestMessage { id = 10, tasks = new QuestTaskMessage[0] };
			var mastery = Mastery(700, gap, MasteryQuest(11, 10, "3", 600));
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
