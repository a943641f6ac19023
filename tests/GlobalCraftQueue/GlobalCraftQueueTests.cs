/*
 * Exercises the global craft queue manager against a store the test fills itself. Start wires
 * currencies, shared constants, craft data and queue definitions into one GameContextStore. Each
 * test then queues, fertilizes, unlocks or stores crafts, and checks balances, remaining times and
 * the change events sent to the server. The last test uses a fully started app and its seed data
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Crafting;
using Belsavel.Currency;
using Belsavel.Events;
using Belsavel.Game;
using Belsavel.GlobalCraftQueue;
using Belsavel.Tests.Start;
using Xunit;

namespace Belsavel.Tests.GlobalCraftQueue
{
	public class GlobalCraftQueueTests
	{
		/// <summary>
		/// The queue and cash both use id 1, which is fine because queue ids and currency ids are
		/// looked up separately.
		/// </summary>
		const int kQueue = 1;
		const int kCash = 1;
		const int kFavor = 2;
		/// <summary>
		/// The quick craft matures in 2 seconds and the slow one in 1000; only the slow one has a
		/// fertilize cost.
		/// </summary>
		const int kQuickCraft = 11;
		const int kSlowCraft = 12;
		const int kProduct = 500;

		/// <summary>
		/// Collects the item id of every harvest event while attached; a test attaches it before
		/// queuing and detaches it before asserting.
		/// </summary>
		class HarvestListener : IEventListener<HarvestGlobalCraftProductEvent>
		{
			public readonly List<int> ItemIds = new List<int>();
			public void OnEventReceived(HarvestGlobalCraftProductEvent e) { ItemIds.Add(e.ItemId); }
			public void AttachToEvents() { EventManager.AttachListener<HarvestGlobalCraftProductEvent>(this); }
			public void DetachFromEvents() { EventManager.DetachListener<HarvestGlobalCraftProductEvent>(this); }
		}

		/// <summary>
		/// This is the controller returned by StartControllers; its ChangeEvents are the calls sent
		/// to the server, in order.
		/// </summary>
		ChangeEventController _server;
		CurrencyManager _currencies;
		IGlobalCraftQueueManager _manager;

		/// <summary>
		/// A queue that makes a 2-second craft and a 1000-second one (fertilizing it costs 10 favor
		/// and 50 cash), with slots unlocked for 5 favor; the craft data comes over the wire. The
		/// player has 100 cash and the favor given, and the queue's record is made as the game makes it.
		/// </summary>
		void Start(int initialSlots, int maxSlots, long favor = 100)
		{
			_server = StartHelpers.StartControllers(1);
			CurrencyConverterFactory.SetFactory(null);
			var store = new GameContextStore();
			// Each model is initialized on the store before its key is sent, so the model receives
			// that message.
			SharedConstants.Instance.InitGameContextModel(store, "AppConstants", CacheDataType.System);
			store.Send("AppConstants", new AppConstantsMessage { sharedConstants = new SharedConstantsMessage { favorCurrencyId = kFavor } });
			_currencies = new CurrencyManager();
			_currencies.InitGameContextModel(store);
			CurrencyManagerFactory.SetCurrencyManager(_currencies);
			// The player holds 100 cash and the given favor, and tests read these back through
			// Balance.
			store.Send("UserGameCurrencyList", new UserGameCurrencyListMessage { values = new[] { new GameCurrencyAmountMessage(kCash, 100), new GameCurrencyAmountMessage(kFavor, favor) } });

			CraftList.Instance.InitGameContextModel(store, "Crafts", CacheDataType.System);
			var crafts = new CraftDictionaryMessage();
			crafts.data[kQuickCraft] = new CraftMessage { craftId = kQuickCraft, maturity = 2, product = new CraftProductMessage { itemId = kProduct } };
			crafts.data[kSlowCraft] = new CraftMessage { craftId = kSlowCraft, maturity = 1000, product = new CraftProductMessage { itemId = kProduct + 1 }, fertilizeCost = new CostMessage { favorCost = 10, currencyAmountGroup = new GameCurrencyAmountGroupMessage(kCash, 50) } };
			// Crafts go through Serialize and then Deserialize, so the manager reads them as
			// decoded from bytes.
			store.Send("Crafts", ProtobufMessage.Deserialize<CraftDictionaryMessage>(ProtobufMessage.Serialize(crafts)));

			GlobalCraftQueueList.Instance.InitGameContextModel(store, "GlobalCraftQueues", CacheDataType.System);
			var queues = new GlobalCraftQueueDictionaryMessage();
			// The queue offers both crafts and opens slots from initialSlots up to maxSlots, at 5
			// favor per slot.
			queues.data[kQueue] = new GlobalCraftQueueMessage { id = kQueue, initialQueueSlots = initialSlots, maxQueueSlots = maxSlots, crafts = new[] { kQuickCraft, kSlowCraft }, queueSlotUnlockCost = new CostMessage { favorCost = 5 } };
			store.Send("GlobalCraftQueues", queues);
			UserGlobalCraftQueueList.Instance.InitGameContextModel(store, "UserGlobalCraftQueues", CacheDataType.User);
			// The player's queue record starts empty; AddIndividualGlobalCraftQueueIfMissing below
			// creates the entry for kQueue.
			store.Send("UserGlobalCraftQueues", new UserGlobalCraftQueueDictionaryMessage());

			_manager = GlobalCraftQueueManagerFactory.GetGlobalCraftQueueManager();
			_manager.AddIndividualGlobalCraftQueueIfMissing(kQueue);
		}

		/// <summary>
		/// Reads the player's current amount of a currency from the manager Start set up.
		/// </summary>
		long Balance(int currencyId)
		{
			return _currencies.GetUserCurrency(currencyId).Amount;
		}

		[Fact]
		public void AQueuedCraftIsHarvestedOnceItsTimeHasPassed()
		{
			Start(1, 1);
			var listener = new HarvestListener();
			listener.AttachToEvents();
			var stored = new List<int>();
			Action<int, int> onStored = (queueId, craftId) => stored.Add(craftId);
			GlobalCraftQueueManager.OnGlobalCraftStored += onStored;

			// The quick craft takes slot 0 at once, and storing it before its 2 seconds pass is
			// refused.
			Assert.True(_manager.EnqueueGlobalCraft(kQueue, kQuickCraft));
			bool storedEarly = _manager.StoreGlobalCraft(kQueue);
			// The time left for the product, read just after queuing, must lie between 1 and 2
			// seconds.
			long waited = _manager.TimeRemainingUntilItemCrafted(kProduct);
			// Polls real time in 50 ms steps until slot 0 reports no time left, which takes about
			// 2 seconds.
			while (_manager.TimeRemainingUntilSlotFinishes(kQueue, 0, TimeUtils.Now) > 0)
				Thread.Sleep(50);
			bool storedLater = _manager.StoreGlobalCraft(kQueue);
			GlobalCraftQueueManager.OnGlobalCraftStored -= onStored;
			listener.DetachFromEvents();

			Assert.False(storedEarly);
			Assert.InRange(waited, 1, 2);
			Assert.True(storedLater);
			Assert.False(_manager.IsCraftQueued(kQueue, kQuickCraft));
			// A stored craft raises OnGlobalCraftStored with its craft id and a harvest event with
			// the product's item id, each once.
			Assert.Equal(new[] { kQuickCraft }, stored);
			Assert.Equal(new[] { kProduct }, listener.ItemIds);
			// The server saw the enqueue first and the store second.
			IChangeEvent[] events = _server.ChangeEvents.ToArray();
			Assert.IsType<EnqueueGlobalCraftChangeEventMessage>(events[0]);
			Assert.IsType<StoreGlobalCraftChangeEvent>(events[1]);
		}

		[Fact]
		public void FertilizingCostsTheShareOfTimeLeftAndLetsTheNextCraftStartAtOnce()
		{
			Start(2, 2);
			_manager.EnqueueGlobalCraft(kQueue, kSlowCraft);
			_manager.EnqueueGlobalCraft(kQueue, kSlowCraft);
			// Both slow crafts share the queue's start time, and slot 1 begins only when slot 0
			// ends at start + 1000.
			long start = UserGlobalCraftQueueList.Instance.LoadByCraftQueueId(kQueue).StartTime;

			// At start + 750, slot 0 has 250 of its 1000 seconds left, a quarter. A quarter of 10
			// favor is 2.5 and a quarter of 50 cash is 12.5; the expected 3 and 13 show that the
			// share is rounded up.
			Assert.Equal(3, _manager.GetFertilizeFavorCost(kQueue, 0, start + 750));
			Assert.Equal(13, ((GlobalCraftQueueManager)_manager).GetFertilizeCurrencyCost(kQueue, 0, start + 750).CurrencyAmounts.Single().Amount);
			// Slot 1 has not started at start + 750, so the full 10 favor is asked.
			Assert.Equal(10, _manager.GetFertilizeFavorCost(kQueue, 1, start + 750));
			// Fertilizing now, with nearly all the time left, charges the full cost: favor goes
			// from 100 to 90 and cash from 100 to 50.
			Assert.True(_manager.FertilizeGlobalCraft(kQueue, 0));

			Assert.Equal(90, Balance(kFavor));
			Assert.Equal(50, Balance(kCash));
			// Slot 0 is done at once, and slot 1 starts now with its full 1000 seconds.
			Assert.Equal(0, _manager.TimeRemainingUntilSlotFinishes(kQueue, 0, TimeUtils.Now));
			Assert.Equal(1000, _manager.TimeRemainingUntilSlotFinishes(kQueue, 1, TimeUtils.Now));
			Assert.True(_manager.StoreGlobalCraft(kQueue, 0));
		}

		[Fact]
		public void FertilizingIsRefusedWhenThePlayerCannotPay()
		{
			// 5 favor is less than the 10 that fertilizing asks.
			Start(1, 1, 5);
			_manager.EnqueueGlobalCraft(kQueue, kSlowCraft);

			// A refused fertilize takes no cash and leaves the craft running.
			Assert.False(_manager.FertilizeGlobalCraft(kQueue, 0));
			Assert.Equal(100, Balance(kCash));
			Assert.NotEqual(0, _manager.TimeRemainingUntilSlotFinishes(kQueue, 0, TimeUtils.Now));
		}

		[Fact]
		public void EnqueueIsRefusedWhenEverySlotIsTakenAndAnUnlockedSlotRunsAfterTheOthers()
		{
			Start(1, 2);
			_manager.EnqueueGlobalCraft(kQueue, kSlowCraft);

			// With its one slot taken by the slow craft, the queue is full and a second craft is
			// refused.
			Assert.False(_manager.EnqueueGlobalCraft(kQueue, kQuickCraft));
			Assert.True(_manager.IsGlobalCraftQueueFull(kQueue));
			Assert.Equal(5, _manager.UnlockNextSlotFavorCost(kQueue));
			// Unlocking adds slot 1 for 5 favor, leaving 95 of the 100.
			Assert.True(_manager.UnlockNextSlot(kQueue));
			Assert.True(_manager.EnqueueGlobalCraft(kQueue, kQuickCraft));
			// Times are measured from the start time: slot 0 ends at 1000, and the quick craft in
			// slot 1 waits for it, ending at 1000 + 2 = 1002.
			Dictionary<int, long> times = _manager.GetTimeRemainingForSlots(kQueue, UserGlobalCraftQueueList.Instance.LoadByCraftQueueId(kQueue).StartTime);
			Assert.Equal(1000, times[0]);
			Assert.Equal(1002, times[1]);
			Assert.Equal(95, Balance(kFavor));
		}

		[Fact]
		public void NoSlotIsUnlockedPastTheQueueMaximum()
		{
			// Initial and maximum slots are both 2, so there is no slot to open and no favor is
			// taken.
			Start(2, 2);

			Assert.False(_manager.UnlockNextSlot(kQueue));
			Assert.Equal(100, Balance(kFavor));
		}

		[Fact]
		public void FromTheStartTheSeedsQueueMakesItsCraft()
		{
			// StartedApp brings up the app with its seed data and tears it down when disposed.
			using (new StartedApp())
			{
				IGlobalCraftQueueManager manager = GlobalCraftQueueManagerFactory.GetGlobalCraftQueueManager();
				// Product item 1 is made only by queue 1; that queue is then added for the player
				// and craft 1 is queued there.
				Assert.Equal(new[] { 1 }, manager.GlobalCraftQueueIdForProductItemId(1).Select(q => q.QueueId));
				manager.AddIndividualGlobalCraftQueueIfMissing(1);

				Assert.True(manager.EnqueueGlobalCraft(1, 1));
				Assert.True(manager.IsCraftQueued(1, 1));
			}
		}
	}
}
