using System;
using System.IO;
using System.Linq;
using Belsavel.CellBoard;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Initialization;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Rewards;
using Belsavel.Stubs.Server;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class SandboxInitTests
	{
		[Fact]
		public void TheSandboxLoadsTheCachedGameButRestoresNoChangeEventsOnAnIncompleteCache()
		{
			StartHelpers.CleanInstall();
			IRewardFactory rewards = RewardFactoryManager.GetFactory();
			try
			{
				// A previous session left the server's game context and a queued change event in the cache.
				ChangeEventController previous = StartHelpers.StartControllers(0);
				// The main canvas, on which the context's event dialog shows.
				new GameObject("MainCanvas").AddComponent<ViewManager>().isMainViewManager = true;
				Belsavel.Quests.QuestManager.Instance.Initialize();
				var loader = new AppGameContextModelLoader();
				loader.LoadModels(previous.gameContext);
				previous.gameContext.UpdateFromServer(ProtobufMessage.Serialize(Seed.Load(Path.Combine(AppContext.BaseDirectory, "seed", "context.json")).GameContext(4)));
				GameContextController.SaveUserToOfflineCache();
				previous.offlineCacheUpdateMode = ChangeEventController.OfflineCacheUpdateMode.UpdateOnAdd;
				previous.AddChangeEvent(new AddCellChangeEventMessage());
				int rooms = RoomList.Instance.Count();
				loader.CleanUpModels();
				Engine.Reset();

				// The sandbox scene: its init object with the shared objects beneath it.
				ProtobufInit.Initialize();
				var sandbox = new GameObject("Sandbox");
				sandbox.SetActive(false);
				sandbox.AddComponent<SandboxInit>();
				var shared = new GameObject("Shared");
				shared.transform.SetParent(sandbox.transform);
				shared.AddComponent<StormAPI>();
				GameContextController store = shared.AddComponent<GameContextController>();
				ChangeEventController events = shared.AddComponent<ChangeEventController>();
				events.gameContext = store;
				sandbox.SetActive(true);
				Engine.Run(1);

				Assert.True(rooms > 0);
				Assert.Equal(rooms, RoomList.Instance.Count());
				// The login's context had not come yet, so the cache lacks models the game needs: the cached
				// change events are not restored on top of it.
				Assert.DoesNotContain(events.ChangeEvents.ToArray(), e => e is AddCellChangeEventMessage);
			}
			finally
			{
				GameContextModelLoaderFactory.GetGameContextModelLoader().CleanUpModels();
				RewardFactoryManager.SetFactory(rewards);
				Engine.Reset();
				StartHelpers.CleanInstall();
			}
		}
	}
}
