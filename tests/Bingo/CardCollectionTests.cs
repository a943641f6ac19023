using System.Collections.Generic;
using Belsavel.Game.Bingo;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	public class CardCollectionTests
	{
		static CardCollection Deal(FakeGame game, int cardCount, GameType gameType = null)
		{
			var cards = new GameCard[cardCount];
			for (int i = 0; i < cardCount; i++) cards[i] = BingoTestData.Card();
			return new CardCollection(cards, game, new int[0], gameType ?? BingoTestData.GameType(), null);
		}

		[Fact]
		public void DaubingACalledNumberCountsAsCorrectDaub()
		{
			var game = new FakeGame(new[] { 5, 1, 9 });
			var collection = Deal(game, 1);
			var daubed = new List<int>();
			collection.TileCorrectlyDaubed += (card, tile) => daubed.Add(tile.Number);

			game.Balls.CallNBalls(1);
			IBingoCardController card = collection.GetCardForIndex(0);

			Assert.True(card.DaubTile(5));
			Assert.Equal(new[] { 5 }, daubed);
			Assert.Equal(1, collection.NumberOfCorrectlyDaubedTiles());
		}

		[Fact]
		public void UncalledDaubIsPreventedUnlessInvalidDaubsAreOn()
		{
			var game = new FakeGame(new[] { 5, 1, 9 });
			IBingoCardController card = Deal(game, 1).GetCardForIndex(0);
			IBingoTileData prevented = null;
			card.InvalidDaubPrevented += (c, tile) => prevented = tile;

			Assert.False(card.DaubTile(7));
			Assert.Equal(7, prevented.Number);

			game.InvalidDaubEnabled = true;
			Assert.True(card.DaubTile(7));
			Assert.False(card.GetTileDataAtIndex(6).IsCorrectlyDaubed);
			Assert.True(card.UndaubTile(7));
			Assert.False(card.IsTileDaubed(7));
		}

		[Fact]
		public void BingoOnEveryCardRaisesPlayerBingoedAllCards()
		{
			var game = new FakeGame(new[] { 1, 2, 3 });
			var collection = Deal(game, 2);
			var bingoedCards = new List<int>();
			bool all = false;
			collection.PlayerBingoedCard += bingoedCards.Add;
			collection.PlayerBingoedAllCards += () => all = true;
			game.Balls.CallNBalls(3);

			for (int i = 0; i < 2; i++)
			{
				IBingoCardController card = collection.GetCardForIndex(i);
				card.DaubTile(1); card.DaubTile(2); card.DaubTile(3);
				Assert.True(card.CanBingo());
				card.Bingo();
			}

			Assert.Equal(new[] { 0, 1 }, bingoedCards);
			Assert.True(all);
			Assert.Equal(2, collection.GetBingoedCardCount());
			Assert.Equal(new List<int> { 1, 1 }, collection.GetBingosPerCard());
		}

		[Fact]
		public void InvalidBingoLocksTheCardUntilTheDelayEnds()
		{
			Engine.Reset();
			var game = new FakeGame(new[] { 1, 2, 3 });
			IBingoCardController card = Deal(game, 1).GetCardForIndex(0);
			bool unlocked = false;
			card.CardUnlocked += () => unlocked = true;

			card.Bingo();

			Assert.True(card.IsLocked);
			Assert.False(card.IsBingoed);
			game.Balls.CallNBalls(1);
			Assert.False(card.DaubTile(1));

			Engine.Run(3);
			Assert.True(unlocked);
			Assert.False(card.IsLocked);
		}

		[Fact]
		public void AutoDaubOnTheLastCardDaubsCalledBallsAndCallsBingo()
		{
			var game = new FakeGame(new[] { 4, 8, 2, 6 });
			var collection = Deal(game, 2);
			using (var factory = new AutoDaubControllerFactory(game.Balls))
			{
				collection.StartAutoDaubingLastNCards(factory, 1);
			}

			game.Balls.CallNBalls(3);

			IBingoCardController manual = collection.GetCardForIndex(0);
			IBingoCardController auto = collection.GetCardForIndex(1);
			Assert.False(manual.IsAutoDaubOn);
			Assert.False(manual.IsTileDaubed(4));
			Assert.True(auto.IsAutoDaubOn);
			Assert.True(auto.IsBingoed);
			Assert.False(auto.DaubTile(6));
		}

		[Fact]
		public void NegativeAutoDaubCountStartsNoAutoDaub()
		{
			var game = new FakeGame(new[] { 1 });
			var collection = Deal(game, 2);
			collection.StartAutoDaubingLastNCards(new AutoDaubControllerFactory(game.Balls), -1);

			Assert.False(collection.GetCardForIndex(0).IsAutoDaubOn);
			Assert.False(collection.GetCardForIndex(1).IsAutoDaubOn);
		}

		[Fact]
		public void CardOutsideTheCollectionIsTheNullCard()
		{
			var collection = Deal(new FakeGame(new[] { 1 }), 1);
			Assert.Same(NullBingoCardController.Instance, collection.GetCardForIndex(3));
		}

		[Fact]
		public void DaubedSpecialTilesAreCountedById()
		{
			var game = new FakeGame(new[] { 2, 3 });
			var specials = new Dictionary<int, ISpecialBingoTile> { { 1, BingoTestData.SpecialTile(SpecialTileType.Chest) } };
			var collection = new CardCollection(new[] { BingoTestData.Card(specials) }, game, new int[0], BingoTestData.GameType(), null);
			game.Balls.CallNBalls(2);

			collection.GetCardForIndex(0).DaubTile(2);
			collection.GetCardForIndex(0).DaubTile(3);

			Assert.Equal(1, collection.DaubedBonusTileMap.GetCount((int)SpecialTileType.Chest));
		}
	}
}
