using System.Collections.Generic;
using Belsavel.Rewards;

namespace Belsavel.Game.Bingo {
	/// <summary>
	/// Read side of a tile; IBingoTile extends it with the calls that change state.
	/// </summary>
	public interface IBingoTileData {
		event BingoTileEvent TileCorrectlyDaubed;       // fired when a tile is daubed
		event BingoTileEvent TileIncorrectlyDaubed;     // fired when a tile is daubed incorrectly
		event BingoTileEvent TileUndaubed;              // fired when a tile is undaubed
		event SpecialBingoTileEvent SpecialTileActivated; // fired when the special tile is activated
		event SpecialBingoTileEvent SpecialTileCollected; // fired when the special tile is collected

		int Index { get; }                      // the index of this tile within the card
		int Number { get; }                     // the number on this tile
		/// <summary>
		/// A tile can be daubed without being correctly daubed, so check both flags.
		/// </summary>
		bool IsCorrectlyDaubed { get; }         // true if the user correctly daubed this tile
		bool IsDaubed { get; }                  // true if the user has daubed this tile
		bool IsNumberHidden { get; }            // true when this tile number should be hidden from user
		bool ShouldShowSpecialTiles { get; }    // true when this tile should show its special tiles (if any)
		List<IReward> Rewards { get; }          // the rewards provided by this tile
		List<ISpecialBingoTile> SpecialTiles { get; }    // the special tile set on this tile (or null)
	}
}
