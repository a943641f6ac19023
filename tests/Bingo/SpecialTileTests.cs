/*
 * Exercises special tiles from manager to card. The constructor installs a fresh
 * SpecialTileManager fed a server tile list plus a game-data override, and Dispose puts back
 * whichever manager was registered before. Each card test builds a 3x3 card on a minimal game
 * whose called set decides which daubs are correct, places tiles made by the manager and daubs
 * them. It then checks correct-daub counts, coin rewards and bingo state; the last test checks the
 * events of a bare tile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Rewards;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	/// <summary>
	/// Special tiles made by the SpecialTileManager from the server's tile list (and the game's
	/// overrides), placed on a card and collected by daubing them.
	/// </summary>
	public class SpecialTileTests : IDisposable
	{
		/// <summary>
		/// Minimal card data source with fixed answers: only called varies, so a daub is correct
		/// exactly when its number is in called.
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

		const int kCoins = 3;
		readonly SpecialTileManager _manager = new SpecialTileManager();
		readonly ISpecialTileManager _previous;

		public SpecialTileTests()
		{
			Engine.Reset();
			// The plain tiles a game of a room without pathfinding sets up.
			BingoTileFactoryLocator.SetBingoTileFactory(new BingoTileFactory());
			// If GetManager throws, null is kept and restored in Dispose.
			try
			{
				_previous = SpecialTileManagerFactory.GetManager();
			}
			catch (Exception)
			{
				_previous = null;
			}
			var store = new GameContextStore();
			_manager.InitGameContextModel(store);
			SpecialTileManagerFactory.SetManager(_manager);
			// The list: a low bomb (2 free daubs), free daubs paying a coin, a chest and an instant
			// bingo; the game's data raises the bomb to 8.
			store.Send("SpecialTileList", new SpecialTileListMessage { values = new[]
			{
				new SpecialTileMessage { specialTileId = (int)SpecialTileType.BombLow, effectAmount = 2 },
				new SpecialTileMessage { specialTileId = (int)SpecialTileType.FreeDaub, rewardCurrencyAmountGroup = new GameCurrencyAmountGroupMessage(kCoins, 1) },
				new SpecialTileMessage { specialTileId = (int)SpecialTileType.Chest, rewardCurrencyAmountGroup = new GameCurrencyAmountGroupMessage(kCoins, 50) },
				new SpecialTileMessage { specialTileId = (int)SpecialTileType.InstantBingo }
			} });
			store.Send("BingoGameData", new GameDataMessage { specialTileOverrideList = new SpecialTileListMessage { values = new[]
			{
				new SpecialTileMessage { specialTileId = (int)SpecialTileType.BombLow, effectAmount = 8 }
			} } });
		}

		public void Dispose()
		{
			// Restores the previous manager before disposing this one, so the factory is not left
			// holding the disposed manager.
			SpecialTileManagerFactory.SetManager(_previous);
			_manager.Dispose();
		}

		/// <summary>A 3x3 card of 11..19 (15 in the middle) that bingoes on any three correct daubs.</summary>
		static BingoCardController Card(Game game)
		{
			var store = new GameContextStore();
			// AppConstants.Instance is shared, so each card build reinitialises it from a fresh
			// store holding only invalidBingoDelay.
			AppConstants.Instance.InitGameContextModel(store, "AppConstants", CacheDataType.System);
			store.Send("AppConstants", new AppConstantsMessage { invalidBingoDelay = 500 });
			var gameType = new GameType(new GameTypeMessage { name = "Classic", cardWidth = 3, cardHeight = 3, winDaubCount = 3 });
			// Numbers run row by row, so 15 is the centre and 11 a corner; the card starts with no
			// special tiles.
			var card = new BingoCardController(0, new[] { 11, 12, 13, 14, 15, 16, 17, 18, 19 }, new Dictionary<int, ISpecialBingoTile>(), new int[0], gameType, game);
			card.StartGame();
			return card;
		}

		static long Coins(List<IReward> rewards)
		{
			// Only CurrencyReward entries in kCoins count; other rewards are ignored.
			return rewards.OfType<CurrencyReward>().Where(reward => reward.CurrencyId == kCoins).Sum(reward => reward.Amount);
		}

		[Fact]
		public void ACollectedBombFreeDaubsTheRingAroundItAsManyAsTheGamesOverrideSays()
		{
			var game = new Game();
			game.called.Add(15);
			BingoCardController card = Card(game);
			// SetSpecialTile must report the placement. Tile 11 is still undaubed here, so its
			// later daub comes from the bomb.
			Assert.True(card.SetSpecialTile(15, _manager.MakeSpecialBingoTile((int)SpecialTileType.BombLow)));
			Assert.False(card.IsTileDaubed(11));

			Assert.True(card.DaubTile(15));

			// The ring around the centre is the other 8 tiles, so all 9 are correctly daubed, past
			// winDaubCount 3.
			Assert.Equal(9, card.NumberOfCorrectlyDaubedTiles());
			// The rewards total 8 coins, matching the override's 8 rather than the list's 2.
			Assert.Equal(8, Coins(card.GetCardRewards()));
			Assert.True(card.CanBingo());
		}

		[Fact]
		public void ACollectedChestCountsForTheGameAndPaysAndAnInstantBingoBingoesTheCard()
		{
			var game = new Game();
			game.called.UnionWith(new[] { 11, 12 });
			BingoCardController card = Card(game);
			// Read as a baseline because the stats instance is shared across tests.
			int chests = BingoGameStats.CurrentInstance.ChestCount;
			card.SetSpecialTile(11, _manager.MakeSpecialBingoTile((int)SpecialTileType.Chest));
			card.SetSpecialTile(12, _manager.MakeSpecialBingoTile((int)SpecialTileType.InstantBingo));

			card.DaubTile(11);
			// One correct daub is below winDaubCount 3, so the chest alone does not bingo the
			// card.
			Assert.False(card.IsBingoed);
			card.DaubTile(12);

			Assert.Equal(chests + 1, BingoGameStats.CurrentInstance.ChestCount);
			Assert.Equal(50, Coins(card.GetCardRewards()));
			// The instant bingo bingoes the card after only two daubs.
			Assert.True(card.IsBingoed);
		}

		[Fact]
		public void AFreeDaubTileIsShownActivatedBeforeItDaubsAndCollectsItself()
		{
			// A bare tile for number 11, with no card around it.
			var tile = new BingoTile(0, 11);
			var heard = new List<string>();
			tile.SpecialTileActivated += (daubed, special) => heard.Add("activated");
			tile.SpecialTileCollected += (daubed, special) => heard.Add("collected");
			tile.TileCorrectlyDaubed += daubed => heard.Add("daubed");

			tile.SetSpecialTile(_manager.MakeSpecialBingoTile((int)SpecialTileType.FreeDaub));

			// Placing the free-daub tile alone fires all three events in this order; no daub call
			// is made.
			Assert.Equal(new[] { "activated", "collected", "daubed" }, heard);
		}
	}
}
