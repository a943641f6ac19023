using System;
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
		class Store : IGameContextController
		{
			public readonly Dictionary<string, Action<object>> Setters = new Dictionary<string, Action<object>>();
			public void RegisterModel(string key, CacheDataType cacheDataType, Action<object> setData, bool optional) { Setters[key] = setData; }
			public void UnregisterModel(string key, Action<object> setData) { Setters.Remove(key); }
		}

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

		[Fact]
		public void EarlyBingoLocksTheCardForAWhileAndAFullPatternBingoes()
		{
			Engine.Reset();
			var store = new Store();
			AppConstants.Instance.InitGameContextModel(store, "AppConstants", CacheDataType.System);
			store.Setters["AppConstants"](new AppConstantsMessage { invalidBingoDelay = 500 });
			var game = new Game();
			game.called.UnionWith(new[] { 11, 12, 13 });
			var gameType = new GameType(new GameTypeMessage { name = "Classic", cardWidth = 3, cardHeight = 3, winDaubCount = 3 });
			var card = new BingoCardController(0, new[] { 11, 12, 13, 14, 15, 16, 17, 18, 19 }, new Dictionary<int, ISpecialBingoTile>(), new int[0], gameType, game);
			var heard = new List<string>();
			card.CardLocked += () => heard.Add("locked");
			card.CardUnlocked += () => heard.Add("unlocked");
			card.CardBingoed += index => heard.Add("bingo " + index);
			card.StartGame();

			card.DaubTile(11);
			card.DaubTile(12);
			Assert.False(card.DaubTile(19));
			card.Bingo();
			Assert.False(card.DaubTile(13));

			Engine.Run(20);
			Assert.True(card.DaubTile(13));
			card.Bingo();

			Assert.Equal(new[] { "locked", "unlocked", "bingo 0" }, heard);
		}
	}
}
