/*
 * Saves a game context that holds only one of two registered models to the offline cache, then
 * loads it into a fresh store with new models. Loading should report incomplete because the model
 * registered without the true flag got no data, though the other one did.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Initialization;
using Belsavel.Core.Protobuf;
using Belsavel.OrderBoard;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Start
{
	public class GameContextModelTests
	{
		class SlotModel : GameContextModel<OrderSlotListMessage>
		{
		}

		static GameContextController MakeStore(SlotModel optional, SlotModel required)
		{
			// Each store starts from a reset engine with protobuf initialized.
			Engine.Reset();
			ProtobufInit.Initialize();
			var store = new GameObject("store").AddComponent<GameContextController>();
			store.Init();
			// Both models use the same message type; only their keys and the final true differ.
			optional.InitGameContextModel(store, "OrderSlotList", CacheDataType.User, true);
			required.InitGameContextModel(store, "OtherSlotList", CacheDataType.User);
			return store;
		}

		[Fact]
		public void OfflineCacheWithoutARequiredModelIsIncomplete()
		{
			// Old cached game-context files are removed so the load sees only what this test
			// saves.
			foreach (string file in System.IO.Directory.GetFiles(Application.persistentDataPath, "gameContext_*.pb"))
				System.IO.File.Delete(file);
			GameContextController store = MakeStore(new SlotModel(), new SlotModel());
			var context = new GameContextMessage();
			context.keys = new[] { "OrderSlotList" };
			context.values = new[] { new SelfDescribingProtobufMessage(new OrderSlotListMessage()) };
			store.UpdateFromServer(ProtobufMessage.Serialize(context));
			GameContextController.SaveUserToOfflineCache();

			var optional = new SlotModel();
			var required = new SlotModel();
			// New model objects are used so the loaded data can come only from the cache.
			bool complete = MakeStore(optional, required).TryLoadFromCache(false);

			Assert.False(complete);
			Assert.True(optional.HasData());
			Assert.False(required.HasData());
		}
	}
}
