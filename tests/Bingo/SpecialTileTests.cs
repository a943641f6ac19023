using System.Collections.Generic;
using Belsavel.Game.Bingo;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	public class SpecialTileTests
	{
		static IBingoCardController DealOne(FakeGame game, Dictionary<int, ISpecialBingoTile> specials)
		{
			return new CardCollection(new[] { BingoTestData.Card(specials) }, game, new int[0], BingoTestData.GameType(winDaubCount: 9), null).GetCardForIndex(0);
		}

		[Fact]
		public void ManagerMakesTheTileClassOfEachType()
		{
			var manager = new SpecialTileManager();
			manager.InitGameContextModel(null);

			Assert.IsType<SpecialBingoTileBomb>(manager.MakeSpecialBingoTile((int)SpecialTileType.BombHigh));
			Assert.IsType<SpecialBingoTileFreeDaub>(manager.MakeSpecialBingoTile((int)SpecialTileType.ImageForceDaub));
			Assert.IsType<SpecialBingoTileChest>(manager.MakeSpecialBingoTile((int)SpecialTileType.Chest));
			Assert.IsType<SpecialBingoTile>(manager.MakeSpecialBingoTile(99));
		}

		[Fact]
		public void CollectedBombFreeDaubsTheRingAroundIt()
		{
			var manager = new SpecialTileManager();
			manager.InitGameContextModel(null);
			SpecialTileManagerFactory.SetManager(manager);
			var game = new FakeGame(new[] { 5 });
			// Centre tile (index 4, number 5) carries a bomb worth all 8 neighbours.
			var card = DealOne(game, new Dictionary<int, ISpecialBingoTile> { { 4, BingoTestData.SpecialTile(SpecialTileType.BombLow, 8) } });
			game.Balls.CallNBalls(1);

			card.DaubTile(5);

			for (int i = 0; i < 9; i++)
				Assert.True(card.GetTileDataAtIndex(i).IsCorrectlyDaubed, "tile " + i);
		}

		[Fact]
		public void FreeDaubTileDaubsItsTileWhenPlaced()
		{
			var game = new FakeGame(new[] { 1 });
			var card = DealOne(game, null);

			Assert.True(card.SetSpecialTile(7, BingoTestData.SpecialTile(SpecialTileType.FreeDaub)));
			Assert.True(card.GetTileDataAtIndex(6).IsCorrectlyDaubed);

			game.IsGameActive = false;
			Assert.False(card.SetSpecialTile(8, BingoTestData.SpecialTile(SpecialTileType.FreeDaub)));
		}

		[Fact]
		public void InstantBingoTileBingoesTheCardAndCountsOneMore()
		{
			var game = new FakeGame(new[] { 3 });
			var card = (BingoCardController)DealOne(game, new Dictionary<int, ISpecialBingoTile> { { 2, BingoTestData.SpecialTile(SpecialTileType.InstantBingo) } });
			game.Balls.CallNBalls(1);

			card.DaubTile(3);

			Assert.True(card.IsBingoed);
			Assert.Equal(1, card.CountBingos());
		}

		[Fact]
		public void CollectedChestAddsToTheGameChestCount()
		{
			var game = new FakeGame(new[] { 1 });
			int before = BingoGameStats.CurrentInstance.ChestCount;
			var card = DealOne(game, new Dictionary<int, ISpecialBingoTile> { { 0, BingoTestData.SpecialTile(SpecialTileType.Chest) } });
			game.Balls.CallNBalls(1);

			card.DaubTile(1);

			Assert.Equal(before + 1, BingoGameStats.CurrentInstance.ChestCount);
		}
	}
}
