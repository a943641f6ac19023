/*
 * The pathfinding tile is built by composition, not inheritance. Its events, properties and Can
 * checks all forward to an inner BingoTile, so handlers are stored on the inner tile and raised by
 * it. The wrapper adds only the delegate callbacks and swaps the instant-bingo special tile for
 * its pathfinding form. A delegate is required, since the constructor calls it at once.
 */
using System.Collections.Generic;
using Belsavel.Game.Bingo;
using Belsavel.Rewards;

namespace Belsavel.Game.Pathfinding
{
	/// <summary>
	/// A bingo tile on a pathfinding card. It keeps the plain tile's rules and tells its delegate
	/// when it is made, just before a correct daub, and when it is disposed.
	/// </summary>
	public class PathfindingBingoTile : IBingoTile
	{
		private readonly BingoTile _tile;
		private readonly IPathfindingBingoTileDelegate _delegate;

		public PathfindingBingoTile(int tileIndex, int number, IPathfindingBingoTileDelegate tileDelegate)
		{
			_tile = new BingoTile(tileIndex, number);
			_delegate = tileDelegate;
			// The delegate is called from inside the constructor, so it sees this wrapper before
			// the caller gets it back. The inner tile already exists at that point, so Index and
			// Number can already be read.
			_delegate.HandleTileInstantiated(this);
		}

		/// <summary>
		/// The custom add and remove pass each handler to the inner tile's event, so this wrapper
		/// holds no handler list of its own.
		/// </summary>
		public event BingoTileEvent TileCorrectlyDaubed
		{
			add { _tile.TileCorrectlyDaubed += value; }
			remove { _tile.TileCorrectlyDaubed -= value; }
		}

		public event BingoTileEvent TileIncorrectlyDaubed
		{
			add { _tile.TileIncorrectlyDaubed += value; }
			remove { _tile.TileIncorrectlyDaubed -= value; }
		}

		public event BingoTileEvent TileUndaubed
		{
			add { _tile.TileUndaubed += value; }
			remove { _tile.TileUndaubed -= value; }
		}

		public event SpecialBingoTileEvent SpecialTileActivated
		{
			add { _tile.SpecialTileActivated += value; }
			remove { _tile.SpecialTileActivated -= value; }
		}

		public event SpecialBingoTileEvent SpecialTileCollected
		{
			add { _tile.SpecialTileCollected += value; }
			remove { _tile.SpecialTileCollected -= value; }
		}

		public int Index { get { return _tile.Index; } }
		public int Number { get { return _tile.Number; } }
		public bool IsCorrectlyDaubed { get { return _tile.IsCorrectlyDaubed; } }
		public bool IsDaubed { get { return _tile.IsDaubed; } }
		public bool IsNumberHidden { get { return _tile.IsNumberHidden; } }
		public bool ShouldShowSpecialTiles { get { return _tile.ShouldShowSpecialTiles; } }
		public List<IReward> Rewards { get { return _tile.Rewards; } }
		public List<ISpecialBingoTile> SpecialTiles { get { return _tile.SpecialTiles; } }

		public bool CanDaub()
		{
			return _tile.CanDaub();
		}

		public bool Daub(bool correctlyDaubed)
		{
			// The check runs before the inner Daub, so the delegate hears of a correct daub before
			// the tile's state changes. An incorrect daub, or a correct one while CanDaub is
			// false, gives no callback.
			if (correctlyDaubed && _tile.CanDaub())
			{
				_delegate.HandleTileWillBeCorrectlyDaubed(this);
			}
			return _tile.Daub(correctlyDaubed);
		}

		public bool CanForceDaub()
		{
			return _tile.CanForceDaub();
		}

		public bool ForceDaub()
		{
			// A forced daub is reported to the delegate as a correct daub, but it is gated on
			// CanForceDaub, not CanDaub.
			if (_tile.CanForceDaub())
			{
				_delegate.HandleTileWillBeCorrectlyDaubed(this);
			}
			return _tile.ForceDaub();
		}

		public bool Undaub()
		{
			return _tile.Undaub();
		}

		/// <summary>
		/// An instant bingo tile on a pathfinding card daubs the whole card instead, so that the
		/// characters walk (PathfindingSpecialBingoTileInstantBingo).
		/// </summary>
		public bool SetSpecialTile(ISpecialBingoTile specialTile)
		{
			// The type test also matches subclasses of SpecialBingoTileInstantBingo. Any other
			// special tile is passed to the inner tile unchanged.
			if (specialTile is SpecialBingoTileInstantBingo)
			{
				specialTile = new PathfindingSpecialBingoTileInstantBingo(specialTile);
			}
			// The inner tile stores the wrapped tile, not the original it was given.
			return _tile.SetSpecialTile(specialTile);
		}

		public void Dispose()
		{
			// Disposing the tile also disposes its delegate, delegate first and then the inner
			// tile.
			_delegate.Dispose();
			_tile.Dispose();
		}
	}
}
