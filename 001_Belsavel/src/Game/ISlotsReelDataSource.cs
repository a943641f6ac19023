/*
 * Returns the list of winning symbols for a given reel index.
 */
namespace Belsavel.Game {
	using System.Collections.Generic;
	using Belsavel.Game.Slots;

    public interface ISlotsReelDataSource {
		List<IWinningSymbol> GetSymbolsForReel (int reelIndex);
    }
}
