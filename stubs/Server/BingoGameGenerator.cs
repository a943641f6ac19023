using System;
using System.Linq;
using Belsavel.Game;
using Belsavel.Game.API;
using Belsavel.Game.Bingo;
using Belsavel.Game.MysteryChest;

namespace Belsavel.Stubs.Server
{
	/// <summary>
	/// The game the server draws for a GenerateAndStartBingoGame request, with the one Random that
	/// the server keeps across its games (from a fixed seed, so a fresh server draws the same games
	/// in turn): as many 5x5 cards as asked (column by column, each column holding five numbers
	/// drawn of its fifteen, no two cards of a game alike), the 75 balls in a drawn order, then three
	/// special tiles a card, on tiles and of kinds (the seed's "SpecialTileList") drawn on (none in a
	/// pathfinding room, whose room data presets its cards' tiles), and three rival bingos among ten
	/// players.
	/// </summary>
	public static class BingoGameGenerator
	{
		/// <summary>The mystery chest payouts sent with each game; none while null.</summary>
		public static MysteryChestPayoutMessage[] MysteryChestPayouts;

		/// <summary>The kinds of the special tiles drawn on the cards; none while null.</summary>
		public static SpecialTileMessage[] SpecialTiles;

		/// <summary>The pathfinding rooms' ids, whose cards get no special tiles drawn.</summary>
		public static int[] PathfindingRooms = new int[0];

		/// <summary>The Random of the server's games, made anew from the fixed seed when a server loads its seed.</summary>
		public static Random ServerRandom = new Random(kRandomSeed);

		public const int kRandomSeed = 2;

		public static GameDataMessage Generate(GenerateAndStartBingoGameMessage request)
		{
			Random random = ServerRandom;
			var game = new GameDataMessage();
			game.cards = new GameCardMessage[Math.Max(0, request.cardCount)];
			for (int card = 0; card < game.cards.Length; card++)
			{
				var numbers = new int[25];
				do
					for (int column = 0; column < 5; column++)
					{
						var column15 = new int[15];
						for (int i = 0; i < 15; i++)
							column15[i] = column * 15 + 1 + i;
						for (int row = 0; row < 5; row++)
						{
							int j = row + random.Next(15 - row);
							numbers[column * 5 + row] = column15[j];
							column15[j] = column15[row];
						}
					}
				while (Array.Exists(game.cards, other => other != null && other.numbers.SequenceEqual(numbers)));
				game.cards[card] = new GameCardMessage { numbers = numbers };
			}

			game.ballTrain = new int[75];
			for (int i = 0; i < 75; i++)
				game.ballTrain[i] = i + 1;
			for (int i = 74; i > 0; i--)
			{
				int j = random.Next(i + 1);
				int swap = game.ballTrain[i];
				game.ballTrain[i] = game.ballTrain[j];
				game.ballTrain[j] = swap;
			}
			if (SpecialTiles != null && SpecialTiles.Length > 0 && Array.IndexOf(PathfindingRooms, request.roomId) < 0)
				foreach (GameCardMessage card in game.cards)
				{
					var tiles = new SpecialTileDistributionMessage[3];
					for (int i = 0; i < tiles.Length; i++)
					{
						int index;
						do
							index = random.Next(25);
						while (Array.Exists(tiles, tile => tile != null && tile.tileIndex == index));
						tiles[i] = new SpecialTileDistributionMessage { tileIndex = index, specialTileId = SpecialTiles[random.Next(SpecialTiles.Length)].specialTileId };
					}
					card.specialTileDistributionList = tiles;
				}

			game.simulatedPlayersInformation = new SimulatedPlayersInformationMessage
			{
				playerCount = 10,
				cardsInPlay = 20 + game.cards.Length,
				bingoCount = 3,
				// The client checks the last time first, so the times go latest first.
				bingoTimes = new[] { 70f, 55f, 40f }
			};
			if (MysteryChestPayouts != null)
				game.mysteryChestPayoutList = new MysteryChestPayoutListMessage { values = MysteryChestPayouts };
			return game;
		}
	}
}
