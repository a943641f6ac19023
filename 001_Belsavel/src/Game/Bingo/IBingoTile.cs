/*
 * A disposable tile with its data, plus bool-returning checks and actions for daubing, forced
 * daubing, undaubing and setting a special tile.
 */
using System;
using UnityEngine;

namespace Belsavel.Game.Bingo {
	public interface IBingoTile : IDisposable, IBingoTileData {
		bool CanDaub();
		bool Daub(bool correctlyDaubed);
		bool CanForceDaub();
		bool ForceDaub();
		bool Undaub();
		bool SetSpecialTile(ISpecialBingoTile specialTile);
	}
}
