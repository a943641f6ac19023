/*
 * RequestAndCountdownStateMachineBehaviour is tested on a small hand-built animator whose states
 * and transitions mirror the room's flow. BingoRoom serves as both the behaviour's data source and
 * its delegate. EnterRoom starts the controllers, loads constants that fix the countdown, funds a
 * wallet and returns the animator. Setting CardCount then enters the countdown state, and the
 * tests run frames against FakeGameServer, or with no server at all, to check the charge, the game
 * data handed over and the next state.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.API;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.Tournament;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	/// <summary>
	/// The room's countdown state: it charges the game, asks the server for it, hands the answer
	/// to the room and moves on once the countdown ends.
	/// </summary>
	public class GameRequestStateTests
	{
		/// <summary>
		/// Only HandleGameDataReceived records anything. Every other member returns a fixed or
		/// empty value, so the behaviour's effect on the room shows up only as entries in received.
		/// </summary>
		class BingoRoom : IBingoRoomStateDataSource, IBingoRoomStateDelegate
		{
			public readonly List<GameData> received = new List<GameData>();
			public int GameModeIntroTutorialId { get { return 0; } }
			public int TournamentModeIntroTutorialId { get { return 0; } }
			public IRoom Room { get; set; }
			public IBingoGame BingoGame { get { return NullBingoGame.Instance; } }
			public IGameHUDSubviewControllerDataProvider GameHudSubviewControllerDataProvider { get { return null; } }
			public GameHUDViewController BingoGameHUD { get; } = new GameHUDViewController();
			public PowerUpController PowerUpController { get { return null; } }
			public string BingoTransitionName { get { return null; } }
			public bool IsTournament { get { return false; } }
			public bool IsFlashTournament { get { return false; } }
			public TournamentId TournamentId { get { return new TournamentId(); } }
			public void PrepareTemporaryCards(int cardCount, Action prepareCardsComplete) { }
			public void RemoveTemporaryCards() { }
			public void HandleGameDataReceived(GameData gameData) { received.Add(gameData); }
			public void HandleGameEnded() { }
			public void SetBingoTransitionName(string name) { }
		}

		const int kCoins = 3;

		/// <summary>
		/// Both fields are set by EnterRoom and read by the test that called it.
		/// </summary>
		static CurrencyManager _wallet;
		static BingoRoom _room;

		static Animator EnterRoom()
		{
			StartHelpers.StartControllers(1);
			new GameObject("MainCanvas").AddComponent<ViewManager>().isMainViewManager = true;
			var store = new GameContextStore();
			AppConstants.Instance.InitGameContextModel(store, "AppConstants", CacheDataType.System);
			SharedConstants.Instance.InitGameContextModel(store, "SharedConstants", CacheDataType.System);
			// With minimum and maximum both 7, the countdown length is fixed. The same message is
			// sent for the AppConstants and SharedConstants keys.
			var constants = new AppConstantsMessage { sharedConstants = new SharedConstantsMessage(), minimumCountdownTime = 7, maximumCountdownTime = 7 };
			store.Send("AppConstants", constants);
			store.Send("SharedConstants", constants);
			_wallet = new CurrencyManager();
			_wallet.GainCurrency(new GameCurrencyAmount(kCoins, 100));
			CurrencyManagerFactory.SetCurrencyManager(_wallet);
			// Two cards cost 40 coins, so the 100-coin wallet should hold 60 once the game is
			// charged.
			var roomMessage = new RoomMessage { roomId = 7, cardCostMessages = new[] { new CardCostMessage { cardCount = 2, currencyCostGroup = new GameCurrencyAmountGroupMessage(kCoins, 40) } } };
			_room = new BingoRoom { Room = new Belsavel.Game.Room(roomMessage) };

			var controller = new RuntimeAnimatorController();
			controller.AddState("CardSelect");
			controller.AddState("RequestAndCountdown", 1f, 0, new RequestAndCountdownStateMachineBehaviour { DataSource = _room, Delegate = _room });
			controller.AddState("PrepareCards");
			controller.AddState("RoomInactive");
			// A CardCount above 0 starts the request. The CountdownComplete trigger moves on to
			// PrepareCards. RoomIsInactive reaches RoomInactive from any state, because the
			// transition has a null source.
			controller.AddTransition("CardSelect", "RequestAndCountdown").AddCondition(AnimatorConditionMode.Greater, 0f, "CardCount");
			controller.AddTransition("RequestAndCountdown", "PrepareCards").AddCondition(AnimatorConditionMode.If, 0f, "CountdownComplete");
			controller.AddTransition(null, "RoomInactive").AddCondition(AnimatorConditionMode.If, 0f, "RoomIsInactive");
			var animator = new GameObject("room").AddComponent<Animator>();
			animator.runtimeAnimatorController = controller;
			animator.SetInteger("AutoDaubCount", -1);
			return animator;
		}

		static void RunWhile(Func<bool> waiting)
		{
			// This makes up to 300 single-frame steps, 10 ms apart, while the condition still
			// holds.
			for (int i = 0; i < 300 && waiting(); i++)
			{
				System.Threading.Thread.Sleep(10);
				Engine.Run(1);
			}
		}

		[Fact]
		public void CardsArePaidTheGameIsAskedForAndTheCountdownMovesTheRoomOn()
		{
			using (new FakeGameServer())
			{
				Animator animator = EnterRoom();

				animator.SetInteger("CardCount", 2);
				RunWhile(() => _room.received.Count == 0);

				Assert.Equal(60, _wallet.GetUserCurrency(kCoins).Amount);
				Assert.Single(_room.received);
				Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("RequestAndCountdown"));

				// The countdown is fixed at 7 by the constants, so it must complete within these 8
				// × 30 frames for the room to reach PrepareCards.
				Engine.Run(8 * 30);
				Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("PrepareCards"));
			}
		}

		[Fact]
		public void UnreachableServerLeavesTheRoomInactiveWithoutAGame()
		{
			// The server is disposed before anything is sent, so the request gets no answer. The
			// room must end in RoomInactive without receiving any game data.
			new FakeGameServer().Dispose();
			Animator animator = EnterRoom();

			animator.SetInteger("CardCount", 2);
			RunWhile(() => !animator.GetCurrentAnimatorStateInfo(0).IsName("RoomInactive"));

			Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("RoomInactive"));
			Assert.Empty(_room.received);
		}
	}
}
