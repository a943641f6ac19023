using System.Collections.Generic;

namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// One card dealt by the server: its numbers in tile order and the special tiles placed on
	/// it, keyed by tile index.
	/// </summary>
	public class GameCard
	{
		public GameCard(int[] numbers, Dictionary<int, ISpecialBingoTile> specialTiles)
		{
			Numbers = numbers;
			SpecialTiles = specialTiles;
		}

		public GameCard(GameCardMessage message) : this(message.numbers ?? new int[0], new Dictionary<int, ISpecialBingoTile>())
		{
			if (message.specialTileDistributionList == null)
			{
				return;
			}

			for (int i = 0; i < message.specialTileDistributionList.Length; i++)
			{
				SpecialTileDistributionMessage distribution = message.specialTileDistributionList[i];
				SpecialTiles[distribution.tileIndex] = SpecialTileManagerFactory.GetManager().MakeSpecialBingoTile(distribution.specialTileId);
			}
		}

		public int[] Numbers { get; private set; }

		public Dictionary<int, ISpecialBingoTile> SpecialTiles { get; private set; }
	}
}
