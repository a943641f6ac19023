/*
 * Builds a GameContextController with the OrderSlotList model registered under its key. The first
 * test checks that a server update fills the model, passes the model's Data to an observer, and
 * reports the change event version through a static event. The second test saves user data to the
 * offline cache, then starts a new store without clearing that cache and loads the saved data.
 */
using System.Collections.Generic;
using Belsavel.Core.GameContext;
using Belsavel.Core.Initialization;
using Belsavel.Core.Protobuf;
using Belsavel.OrderBoard;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.GameContext
{
	public class GameContextControllerTests
	{
		static GameContextController MakeStore(bool clearCache = true)
		{
			Engine.Reset();
			// Deletes cached gameContext_*.pb files unless told not to; the cache test passes
			// false so the second store reads what the first saved.
			if (clearCache)
				foreach (string file in System.IO.Directory.GetFiles(Application.persistentDataPath, "gameContext_*.pb"))
					System.IO.File.Delete(file);
			ProtobufInit.Initialize();
			var store = new GameObject("store").AddComponent<GameContextController>();
			store.Init();
			OrderSlotList.Instance.InitGameContextModel(store, "OrderSlotList", CacheDataType.User);
			return store;
		}

		static byte[] ContextWithSlots(uint version, int slots)
		{
			var list = new OrderSlotListMessage();
			list.slots = new SingleOrderSlotMessage[slots];
			for (int i = 0; i < slots; i++)
				list.slots[i] = new SingleOrderSlotMessage();
			var context = new GameContextMessage();
			// The version is stamped on the context as ChangeEventVersion.
			context.ChangeEventVersion = version;
			context.keys = new[] { "OrderSlotList" };
			context.values = new[] { new SelfDescribingProtobufMessage(list) };
			return ProtobufMessage.Serialize(context);
		}

		[Fact]
		public void ServerContextLoadsTheModelAndTellsItsObservers()
		{
			GameContextController store = MakeStore();
			object observed = null;
			var observer = new GameContextObserver();
			observer.propertyName = "OrderSlotList";
			observer.provider = store;
			observer.GameContextUpdated += (key, value) => observed = value;
			observer.Subscribe();
			Dictionary<string, object> fromServer = null;
			System.Action<Dictionary<string, object>> onServer = keys => fromServer = keys;
			GameContextController.OnGameContextUpdatedFromServer += onServer;

			store.UpdateFromServer(ContextWithSlots(7, 2));
			// The event is static, so the handler is removed straight after the update.
			GameContextController.OnGameContextUpdatedFromServer -= onServer;
			observer.Dispose();

			Assert.Equal(2, OrderSlotList.Instance.Slots.Length);
			Assert.Same(OrderSlotList.Instance.Data, observed);
			// The version arrives under kChangeEventVersionKey as a uint.
			Assert.Equal(7u, fromServer[GameContextController.kChangeEventVersionKey]);
		}

		[Fact]
		public void UserDataSavedToTheOfflineCacheLoadsIntoTheNextSession()
		{
			GameContextController store = MakeStore();
			store.UpdateFromServer(ContextWithSlots(3, 1));
			// Raised from 3 to 5 after the update; the next session loads 5.
			store.UpdateChangeEventVersion(5);
			GameContextController.SaveUserToOfflineCache();

			GameContextController next = MakeStore(false);
			bool full = next.TryLoadFromCache(false);

			// The new store has had no server update, so its single slot comes from the cache.
			Assert.Single(OrderSlotList.Instance.Slots);
			Assert.Equal(5u, next.ChangeEventVersion);
			Assert.True(full);
		}
	}
}
