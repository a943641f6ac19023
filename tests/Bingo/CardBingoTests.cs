/*
 * Checks BingoCardController against a fake data source, Game, whose called set alone decides
 * which numbers count as called. Card resets the Engine and sends an invalidBingoDelay of 500
 * through a GameContextStore. It then builds a 3x3 Classic card numbered 11 to 19 that wins on
 * three daubs. One test covers an early bingo that locks and later unlocks the card. The other
 * covers auto daubing driven by a BallTrainModel.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	/// <summary>
	/// The player daubing a card and calling bingo on it, as the tile and bingo buttons do.
	/// </summary>
	public class CardBingoTests
	{
		/// <summary>
		/// Only the called set varies. With InvalidDaubEnabled false, tapping a number that is not
		/// called is refused.
		/// </summary>
		class Game : IBingoCardControllerDataSource
		{
			public readonly HashSet<int> called = new HashSet<int>();
			public bool InvalidDaubEnabled { get { return false; } }
			public bool HasBallBeenCalledOrRevealed(int number) { return called.Contains(number); }
			public string VoicePrefix { get { return "female"; } }
			public bool HasMultipleCards { get { return false; } }
			public IBallCallerViewDataSource BallCaller { get { return null; } }
			public bool IsGameActive { get { return true; } }
		}

		/// <summary>A 3x3 card that bingoes on any three correct daubs.</summary>
		static BingoCardController Card(Game game)
		{
			Engine.Reset();
			var store = new GameContextStore();
			AppConstants.Instance.InitGameContextModel(store, "AppConstants", CacheDataType.System);
			// The delay set here is the lockout that the first test's Engine.Run(20) outlasts.
			store.Send("AppConstants", new AppConstantsMessage { invalidBingoDelay = 500 });
			var gameType = new GameType(new GameTypeMessage { name = "Classic", cardWidth = 3, cardHeight = 3, winDaubCount = 3 });
			return new BingoCardController(0, new[] { 11, 12, 13, 14, 15, 16, 17, 18, 19 }, new Dictionary<int, ISpecialBingoTile>(), new int[0], gameType, game);
		}

		[Fact]
		public void EarlyBingoLocksTheCardForAWhileAndAFullPatternBingoes()
		{
			var game = new Game();
			game.called.UnionWith(new[] { 11, 12, 13 });
			BingoCardController card = Card(game);
			var heard = new List<string>();
			card.CardLocked += () => heard.Add("locked");
			card.CardUnlocked += () => heard.Add("unlocked");
			card.CardBingoed += index => heard.Add("bingo " + index);
			card.StartGame();

			card.DaubTile(11);
			card.DaubTile(12);
			// 19 is not in the called set, so the daub is refused.
			Assert.False(card.DaubTile(19));
			// Only two of the three needed daubs are done, so this bingo is early and locks the
			// card.
			card.Bingo();
			// 13 is called, but the locked card refuses the daub.
			Assert.False(card.DaubTile(13));

			Engine.Run(20);
			Assert.True(card.DaubTile(13));
			card.Bingo();

			// Only one bingo event is heard, after the lock and the unlock, so the early call
			// produced no bingo.
			Assert.Equal(new[] { "locked", "unlocked", "bingo 0" }, heard);
		}

		[Fact]
		public void AutoDaubedCardDaubsCalledNumbersAloneAndCallsItsOwnBingo()
		{
			var game = new Game();
			BingoCardController card = Card(game);
			// A full train of 75 balls, five images of 15, calling 11, 30, 12, 13, 14 first.
			var order = new List<int> { 11, 30, 12, 13, 14 };
			for (int number = 1; number <= 75; number++)
				if (!order.Contains(number))
					order.Add(number);
			var train = new BallTrainModel(order.ToArray(), new[] { "b", "i", "n", "g", "o" });
			int bingos = 0;
			card.CardBingoed += index => bingos++;
			card.StartGame();

			card.StartAutoDaub(new AutoDaubControllerFactory(train));
			// The first two calls are 11 and 30. A manual daub of 11 is refused once auto daub is
			// running.
			train.CallNBalls(2);
			Assert.False(card.DaubTile(11));
			train.CallNBalls(3);

			Assert.Equal(1, bingos);
			Assert.True(card.IsBingoed);
			// Calls 11, 12 and 13 make the third correct daub and the bingo. 14 is also called
			// afterwards, but the count stays 3.
			Assert.Equal(3, card.NumberOfCorrectlyDaubedTiles());
		}
	}
}
