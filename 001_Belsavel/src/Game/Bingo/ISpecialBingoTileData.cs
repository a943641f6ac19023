using System.Collections.Generic;
using Belsavel.Rewards;
using UnityEngine;

namespace Belsavel.Game.Bingo {
	/// <summary>
	/// Display data only; ISpecialBingoTile adds the id, card context and handlers.
	/// ISpecialTileData is a separate interface.
	/// </summary>
	public interface ISpecialBingoTileData {
		// The name of the asset involved in displaying this tile
		string TilePrefabName { get; }

		// The name of the prefab at the top level of this tile when the tile is activated (This is guaranteed to be a BingoDisplay where no universal behaviours happen after view set up)
		string ActivatedPrefabName { get; }

		// The name of the prefab of the tile when the tile is collected (also guaranteed to be a BingoDisplay where no universal assumptions exist after view set up)
		string CollectedPrefabName { get; }

		// If this is true, the number on this tile will not be displayed
		bool HidesTileNumber { get; }

		// The rewards from this special tile (if any)
		List<IReward> Rewards { get; }
	}
}
