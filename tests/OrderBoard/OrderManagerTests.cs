/*
 * Tests OrderManager through a small Manager subclass that exposes its protected complete, deliver
 * and speed-up calls. Setup resets the Engine, adds the manager as a component, attaches the
 * active-orders and buffered-orders systems when asked, and registers the manager and SharedBoard
 * on a fresh GameContextStore. It then selects board 3 and, with the systems attached, sends one
 * active order "a" that needs two of item 1. OrdersPerBoard.CreateOrder gives every order made
 * from a message a reward of two of item 7. The tests check completing, discarding, the need for
 * both systems, delivery against cooldown and stock, and the prorated speed-up price.
 */
using Belsavel.CellBoard;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Items;
using Belsavel.OrderBoard;
using Belsavel.OrderEntityComponentSystem;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.OrderBoard
{
	public class OrderManagerTests
	{
		class Order : IOrder
		{
			public OrderMessage BaseOrder { get; set; }
			public ItemQuantity[] ItemRewards { get; set; }
		}

		class OrdersPerBoard : ActiveOrdersPerBoard<Order>
		{
			/// <summary>
			/// Every order built from a message rewards two of item 7, whatever the message asks
			/// for.
			/// </summary>
			protected override Order CreateOrder(OrderMessage message)
			{
				return new Order { BaseOrder = message, ItemRewards = new[] { new ItemQuantity(new ItemQuantityMessage { itemId = 7, quantity = 2 }) } };
			}
		}

		class Buffered : BufferedOrders<Order> { }

		class Manager : OrderManager<Order, OrdersPerBoard, Buffered, Manager>
		{
			/// <summary>
			/// Base cost 10 is what the speed-up test prorates; a partial completion costs no favor
			/// here.
			/// </summary>
			protected override int GetBaseFertilizeCostToSpeedUpCooldown() { return 10; }
			protected override int GetPartialCompleteFavorCost(Order order) { return 0; }
			/// <summary>
			/// These wrap the protected base methods so the tests can call them directly.
			/// </summary>
			public bool Complete(Order order, string next, bool discard) { return CompleteOrder(order, next, discard, null); }
			public bool Deliver(Order order) { return DeliverOrder(order, null); }
			public int SpeedUpCost(Order order) { return GetFavorCostToSpeedUpCooldownOnOrder(order, null); }
		}

		/// <summary>The game context store as the models see it: keys and their setters.</summary>

		class Converter : ICurrencyConverter
		{
			/// <summary>
			/// Records the step the manager asked for, for the speed-up test to check.
			/// </summary>
			public int TimeInterval;
			public int ProratedFertilizeCost(int maturity, int baseFertilizeCost, int secondsToMaturity, int timeInterval = 1)
			{
				TimeInterval = timeInterval;
				// The cost scales with the seconds left out of the full maturity in integer
				// arithmetic, e.g. 10 * 25 / 50 = 5.
				return baseFertilizeCost * secondsToMaturity / maturity;
			}
		}

		Manager _manager;
		OrderManagerActiveOrdersPerBoardSystem<Order, OrdersPerBoard> _active;
		OrderManagerBufferedOrdersSystem<Order, Buffered> _buffered;

		void Setup(bool withSystems = true)
		{
			// Engine.Reset clears engine state before a new manager component is made.
			Engine.Reset();
			_manager = new GameObject("orders").AddComponent<Manager>();
			_active = new OrderManagerActiveOrdersPerBoardSystem<Order, OrdersPerBoard>();
			_buffered = new OrderManagerBufferedOrdersSystem<Order, Buffered>();
			// Leaving the systems out gives the setup that CompletingNeedsBothSystems checks.
			if (withSystems)
			{
				_manager.AddSystem(_active);
				_manager.AddSystem(_buffered);
			}
			var store = new GameContextStore();
			_manager.InitGameContextModel(store);
			// Board 3 becomes the current board, and the per-board orders below are keyed by it.
			SharedBoard.Instance.InitGameContextModel(store, "Board", CacheDataType.User);
			store.Send("Board", new BoardMessage { boardId = 3 });
			if (withSystems)
			{
				var board = new ActiveOrdersDictionaryMessage();
				// Order "a" needs two of item 1 to be delivered.
				board.data["a"] = new OrderMessage { hash = "a", ItemRequirements = new[] { new ItemQuantityMessage { itemId = 1, quantity = 2 } } };
				var perBoard = new UserActiveOrdersPerBoardDictionaryMessage();
				// Keyed by board id 3 to match the board sent above.
				perBoard.data[3] = board;
				store.Send("ActiveOrdersPerBoard", perBoard);
			}
		}

		[Fact]
		public void CompletingAnOrderStoresItsRewardsAndActivatesTheBufferedOne()
		{
			Setup();
			Order a = _active.GetActiveOrder("a");
			var b = new Order { BaseOrder = new OrderMessage { hash = "b" }, ItemRewards = new ItemQuantity[0] };
			// b waits in the buffer under its own hash; passing "b" to Complete names it as the
			// next order to activate.
			_buffered.BufferedOrders.SetOrderForKey("b", b);

			Assert.True(_manager.Complete(a, "b", false));

			// The two of item 7 from CreateOrder are put into board storage.
			Assert.Equal(2, BoardStorageManager.Instance.GetNumberInStorage(7));
			Assert.Null(_active.GetActiveOrder("a"));
			// b moves into board 3's active orders as the same object and leaves the buffer.
			Assert.Same(b, _active.GetActiveOrdersForBoardId(3).GetOrderForKey("b"));
			Assert.False(_buffered.HasOrderForKey("b"));
		}

		[Fact]
		public void DiscardingGivesNoRewards()
		{
			Setup();
			// Compared with the count before completing rather than with zero.
			int before = BoardStorageManager.Instance.GetNumberInStorage(7);

			// discard true removes the order without paying its rewards.
			Assert.True(_manager.Complete(_active.GetActiveOrder("a"), null, true));

			Assert.Equal(before, BoardStorageManager.Instance.GetNumberInStorage(7));
			Assert.Null(_active.GetActiveOrder("a"));
		}

		[Fact]
		public void CompletingNeedsBothSystems()
		{
			Setup(false);
			var order = new Order { BaseOrder = new OrderMessage { hash = "a" }, ItemRewards = new ItemQuantity[0] };

			// Fails because neither system is attached.
			Assert.False(_manager.Complete(order, null, false));
		}

		[Fact]
		public void DeliveryWaitsForTheCooldownAndTheItemsThenTakesThem()
		{
			Setup();
			Order a = _active.GetActiveOrder("a");
			// Assigned now with an hour's cooldown, so delivery is refused although 5 of item 1
			// are stored.
			a.BaseOrder.assignedTime = TimeUtils.Now;
			a.BaseOrder.cooldownDurationSeconds = 3600;
			BoardStorageManager.Instance.StoreBoardItem(1, 5, false, false);
			Assert.False(_manager.Deliver(a));

			a.BaseOrder.cooldownDurationSeconds = 0;
			// The cooldown is cleared, but only 1 of the 2 needed items is left.
			BoardStorageManager.Instance.UnstoreItem(new ItemQuantityMessage { itemId = 1, quantity = 4 });
			Assert.False(_manager.Deliver(a));

			BoardStorageManager.Instance.StoreBoardItem(1, 1, false, false);
			// With 2 in stock the delivery succeeds and takes both, leaving 0.
			Assert.True(_manager.Deliver(a));
			Assert.Equal(0, BoardStorageManager.Instance.GetNumberInStorage(1));
		}

		[Fact]
		public void SpeedUpCostIsProratedOverTheTimeLeftInStepsOfOneSecond()
		{
			Setup();
			var converter = new Converter();
			CurrencyConverterFactory.SetFactory(converter);
			Order a = _active.GetActiveOrder("a");
			// Assigned 25 seconds ago with a 50-second cooldown, so about 25 seconds remain: 10 *
			// 25 / 50 = 5, or 4 if a second passes during the test.
			a.BaseOrder.assignedTime = TimeUtils.Now - 25;
			a.BaseOrder.cooldownDurationSeconds = 50;

			int cost = _manager.SpeedUpCost(a);

			Assert.InRange(cost, 4, 5);
			// The manager asks for one-second steps.
			Assert.Equal(1, converter.TimeInterval);
		}
	}
}
