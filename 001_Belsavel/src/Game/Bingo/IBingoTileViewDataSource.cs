/*
 * Supplies what a tile view renders: daub image, particle names for valid, invalid, prevented and
 * undaub effects, number text and visibility, daub state, special tiles and whether to show them,
 * and hints.
 */
using System.Collections.Generic;

namespace Belsavel.Game.Bingo {
	public interface IBingoTileViewDataSource {
		string DaubImage { get; }
		string ValidDaubParticleName { get; }
		string InvalidDaubParticleName { get; }
		string InvalidDaubPreventedParticleName { get; }
		string UndaubParticleName { get; }
		string NumberText { get; }
		bool   IsNumberVisible { get; }
		bool   IsDaubed { get; }
		List<ISpecialBingoTile> SpecialTiles { get; }
		bool ShouldShowSpecialTiles { get; }
		bool ShouldShowHints { get; }
	}
}
