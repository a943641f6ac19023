/*
 * Explicitly numbered special tile kinds; Tourney, left unnumbered, takes 13 after
 * ImageForceDaub's 12.
 */
namespace Belsavel.Game.Bingo {
	public enum SpecialTileType {
		Chest = 2 ,
		BombLow = 5,
		BombMedium = 6,
		BombHigh = 7,
		FreeDaub = 8,
		InstantBingo = 10,
		WinDaub = 11,
		ImageForceDaub = 12,
		Tourney
	}
}
