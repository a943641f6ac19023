using System.Collections.Generic;
using Belsavel.Game.Bingo;

namespace Belsavel.Tests.Bingo
{
	/// <summary>Small 3x3 games: the numbers 1..9 in tile order, balls called in a given order.</summary>
	static class BingoTestData
	{
		public static GameType GameType(int winDaubCount = 3, bool invalidDaubEnabled = false)
		{
			return new GameType(new GameTypeMessage
			{
				gameTypeId = 1,
				cardWidth = 3,
				cardHeight = 3,
				ballsPerRelease = 1,
				secondsPerRelease = 1f,
				winDaubCount = winDaubCount,
				invalidDaubEnabled = invalidDaubEnabled,
				ballImageNames = new[] { "ball" },
			});
		}

		public static GameCard Card(Dictionary<int, ISpecialBingoTile> specialTiles = null)
		{
			return new GameCard(new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 }, specialTiles ?? new Dictionary<int, ISpecialBingoTile>());
		}

		public static SpecialBingoTile SpecialTile(SpecialTileType type, int effectAmount = 0)
		{
			var data = new SpecialTileData(new SpecialTileMessage { specialTileId = (int)type, effectAmount = effectAmount });
			switch (type)
			{
				case SpecialTileType.BombLow: return new SpecialBingoTileBomb(data);
				case SpecialTileType.FreeDaub: return new SpecialBingoTileFreeDaub(data);
				case SpecialTileType.InstantBingo: return new SpecialBingoTileInstantBingo(data);
				case SpecialTileType.Chest: return new SpecialBingoTileChest(data);
				default: return new SpecialBingoTile(data);
			}
		}
	}

	/// <summary>The game side a card asks: which balls were called, and whether the game runs.</summary>
	class FakeGame : IBingoCardControllerDataSource
	{
		public BallTrainModel Balls;
		public FakeGame(int[] ballTrain, bool invalidDaubEnabled = false)
		{
			// The train holds every number 1..9 (the images split the numbers evenly), the given
			// ones first.
			var train = new List<int>(ballTrain);
			for (int n = 1; n <= 9; n++) if (!train.Contains(n)) train.Add(n);
			Balls = new BallTrainModel(train.ToArray(), new[] { "ball" });
			InvalidDaubEnabled = invalidDaubEnabled;
			IsGameActive = true;
		}
		public bool InvalidDaubEnabled { get; set; }
		public bool HasBallBeenCalledOrRevealed(int number) { return Balls.HasBallBeenCalledOrRevealed(number); }
		public string VoicePrefix { get { return "voice"; } }
		public bool HasMultipleCards { get { return false; } }
		public IBallCallerViewDataSource BallCaller { get { return null; } }
		public bool IsGameActive { get; set; }
	}
}
