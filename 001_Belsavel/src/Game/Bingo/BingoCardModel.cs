/*
 * Holds one bingo card's tiles, keyed by called number and stored in tile-index order, and answers
 * daub, lookup and grid queries for them. The constructor builds each tile through the locator's
 * factory and attaches special tiles with this card as their context. It then subscribes to every
 * tile's TileCorrectlyDaubed so the card can re-raise it, and it counts the tiles that start
 * correctly daubed. A tile index maps to a column-major coordinate based on the card height, and
 * the ring, adjacency and special-tile placement methods all share that mapping. Once HasBingoed
 * is set, Bingo, InstantBingo and DaubAllTiles do nothing more, and Dispose unsubscribes from and
 * disposes every tile.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Belsavel.Core;
using Belsavel.LorreNo;

namespace Belsavel.Game.Bingo
{
	public class BingoCardModel : IDisposable, IAutoDaubCardContext, ISpecialTileCardContext
	{
		private const string kFeatureName = "BingoCard";

		// card model event
		public event Action CardBingoed = delegate { };

		public event BingoTileEvent TileCorrectlyDaubed = delegate { };

		private OrderedDictionary<int, IBingoTile> _numberToTileMap;
		private int _cardWidth;
		private int _cardHeight;
		private int _cardIndex;
		/// <summary>
		/// Counts the tiles correctly daubed at construction, so NumberOfCorrectlyDaubedTiles can
		/// report only the daubs made after that point.
		/// </summary>
		private int _initialCorrectlyDaubedTileCount;
		public int TileCount
		{
			get { return _numberToTileMap.Count; }
		}

		public ICollection<int> Numbers
		{
			get { return _numberToTileMap.Keys; }
		}

		public int CardIndex { get { return _cardIndex; } }
		public bool HasBingoed { get; private set; }

		public bool InstantBingoed { get; private set; }

		public HashSet<int> WinPatterns { get; private set; }

		public BingoCardModel (int[] numbers, int cardIndex, int cardWidth, int cardHeight,
			Dictionary<int, ISpecialBingoTile> specialBingoTiles)
		{
			_cardWidth = cardWidth;
			_cardHeight = cardHeight;
			// _cardIndex must be set before SetupTileMap runs, because SetupTileMap passes it to
			// the tile factory.
			_cardIndex = cardIndex;
			InstantBingoed = false;

			SetupTileMap (numbers);
			SetupSpecialTiles (specialBingoTiles);

			_initialCorrectlyDaubedTileCount = 0;
			for (int ii = 0; ii < TileCount; ii++) {
				IBingoTileData tile = GetTileDataAtIndex (ii);
				tile.TileCorrectlyDaubed += HandleTileCorrectlyDaubed;

				if (tile.IsCorrectlyDaubed) {
					_initialCorrectlyDaubedTileCount++;
				}
			}
		}

		public void Dispose()
		{
			for (int ii = 0; ii < TileCount; ii++) {
				IBingoTile tile = GetTileAtIndex (ii);
				tile.TileCorrectlyDaubed -= HandleTileCorrectlyDaubed;
				tile.Dispose();
			}
		}

		/// <summary>
		/// Passes each tile's TileCorrectlyDaubed on to the card's event of the same name, so a
		/// listener on the card hears every tile.
		/// </summary>
		private void HandleTileCorrectlyDaubed(IBingoTileData tileData)
		{
			TileCorrectlyDaubed (tileData);
		}

		private void SetupTileMap (int[] numbers)
		{
			// Tiles are added in array order, so a tile's position in the map's List equals the
			// tile index that GetTileAtIndex and GetCoordinateOfTile use.
			_numberToTileMap = new OrderedDictionary<int, IBingoTile> ();
			for (int tileIndex = 0; tileIndex < numbers.Length; tileIndex++) {
				IBingoTile bingoTile = BingoTileFactoryLocator.GetBingoTileFactory ().MakeBingoTile (
					_cardIndex,
					tileIndex,
					numbers [tileIndex]
				);
				// A factory's preset special tiles act on this card, as those set later do (SetSpecialTileForTile).
				foreach (ISpecialBingoTile specialTile in bingoTile.SpecialTiles)
					specialTile.CardContext = this;

				_numberToTileMap.Add (numbers [tileIndex], bingoTile);
			}
		}

		private void SetupSpecialTiles(Dictionary<int, ISpecialBingoTile> specialBingoTiles)
		{
			if (specialBingoTiles == null) {
				return;
			}

			foreach (var kvp in specialBingoTiles) {
				// These keys are tile indices, not called numbers; a key outside the card gets
				// NullBingoTile.Instance from GetTileAtIndex.
				IBingoTile tile = GetTileAtIndex(kvp.Key);
				ISpecialBingoTile specialTile = kvp.Value;

				SetSpecialTileForTile(specialTile, tile);
			}
		}

		/// <summary>
		/// Number lookups go through GetTileWithNumber, which returns NullBingoTile.Instance
		/// instead of failing when the number is not on the card.
		/// </summary>
		public bool IsTileDaubed(int number)
		{
			return GetTileWithNumber (number).IsDaubed;
		}

		public bool TileHasSpecialTile(int number)
		{
			return GetTileWithNumber (number).SpecialTiles.Count > 0;
		}

		public bool IsDaubCorrect(int number)
		{
			return GetTileWithNumber (number).IsCorrectlyDaubed;
		}

		public int NumberOfCorrectlyDaubedTiles()
		{
			int correctlyDaubedTileCount = _numberToTileMap.Values.Sum(tile => tile.IsCorrectlyDaubed ? 1 : 0);
			// Example: 3 tiles correctly daubed at construction and 7 now gives 4.
			return correctlyDaubedTileCount - _initialCorrectlyDaubedTileCount;
		}

		/// <summary>
		/// Returns whatever the tile's Daub reports as a change; UndaubTile and SetSpecialTile pass
		/// their tile's result through in the same way.
		/// </summary>
		public bool DaubTile(int number, bool correctlyDaubed)
		{
			IBingoTile tile = GetTileWithNumber (number);
			bool daubChanged = tile.Daub (
				correctlyDaubed
			);
			return daubChanged;
		}

		public bool UndaubTile(int number)
		{
			IBingoTile tile = GetTileWithNumber (number);
			bool undaubChanged = tile.Undaub ();
			return undaubChanged;

		}

		public bool SetSpecialTile(int number, ISpecialBingoTile specialTile)
		{
			IBingoTile tile = GetTileWithNumber (number);
			bool dirtiedTile = SetSpecialTileForTile (specialTile, tile);
			return dirtiedTile;
		}

		public bool HasTileWithNumber(int number)
		{
			return _numberToTileMap.Dictionary.ContainsKey(number);
		}

		public int[] GetCorrectlyDaubedTileIndices()
		{
			return _numberToTileMap.Values.GetWhereEnumerable(tile => tile.IsCorrectlyDaubed).Select(tile => tile.Index).ToArray();
		}

		/// <summary>
		/// Returns true only on the first call, so CardBingoed fires at most once per card.
		/// </summary>
		public bool Bingo()
		{
			if (HasBingoed) {
				return false;
			}

			HasBingoed = true;
			CardBingoed();

			return true;
		}

		public void DaubAllTiles()
		{
			if(HasBingoed)
				return;

			for(var i = 0; i < _numberToTileMap.List.Count; i++)
			{
				IBingoTile tile = _numberToTileMap.List[i].Value;
				tile.ForceDaub();
			}
		}

		public void InstantBingo()
		{
			if (HasBingoed)
				return;

			// InstantBingoed is set only after Bingo has raised CardBingoed, so handlers of that
			// event still read it as false.
			this.Bingo();
			InstantBingoed = true;
		}

		/// <summary>
		/// Places count new special tiles of the given type on random tiles that are not correctly
		/// daubed, filling the nearest square ring before moving outward. Example on a 5 by 5 card
		/// with center (2,2) and count 10: ring 1 offers up to 8 tiles and all are used, then ring
		/// 2 supplies 2 more at random. Tiles that already hold a special tile are not excluded. If
		/// the rings run out before count is spent, the rest is left unplaced.
		/// </summary>
		public void SetSpecialTilesAroundTile(IBingoTileData tile, SpecialTileType specialTileType, int count) {

			if (count <= 0) {
				return;
			}

			List<IBingoTile> availableTiles = new List<IBingoTile>();

			IntVector2 center = GetCoordinateOfTile (tile);
			int expandCount = 1;
			while (count > 0) {

				List<IntVector2> coordinates = GetCoordinatesForExpandedRing(center, expandCount);
				for (int ii = 0; ii < coordinates.Count; ii++) {
					IntVector2 coordinate = coordinates [ii];
					if (IsCoordinateInsideCard(coordinate)) {
						IBingoTile ringTile = GetTileWithCoordinates (coordinate);
						if(!ringTile.IsCorrectlyDaubed) {
							availableTiles.Add (ringTile);
						}
					}
				}

				// Shuffling once per ring randomizes the choice only among tiles at the same
				// distance, so nearer tiles are always used first.
				availableTiles.Shuffle ();

				for (; availableTiles.Count > 0 && count > 0; count--) {
					IBingoTile targetTile = availableTiles.PopAt (0);
					ISpecialBingoTile specialTile = SpecialTileManagerFactory.GetManager ().MakeSpecialBingoTile ((int)specialTileType);
					SetSpecialTileForTile (specialTile, targetTile);
				}

				// Once the ring distance reaches both the width and the height, every further ring
				// lies wholly off the card, so looping on could add no tiles.
				if (expandCount >= _cardWidth && expandCount >= _cardHeight) {
					break;
				}

				expandCount++;
			}
		}

		public IBingoTileData GetTileDataAtIndex(int index)
		{
			return GetTileAtIndex(index);
		}

		public IBingoTileData GetTileDataWithNumber(int number)
		{
			if(!HasTileWithNumber(number))
			{
				return NullBingoTile.Instance;
			}

			return _numberToTileMap.Dictionary[number];
		}

		/// <summary>
		/// Returns the four orthogonal neighbours in the order (x, y-1), (x, y+1), (x-1, y), (x+1,
		/// y). The diff test drops the four corner entries of the ring, and a neighbour off the
		/// card comes back as NullBingoTile.Instance rather than null.
		/// </summary>
		public IBingoTileData[] GetAdjacentTiles(int tileIndex)
		{
			IBingoTileData tile = GetTileDataAtIndex(tileIndex);
			IntVector2 center =  GetCoordinateOfTile(tile);
			List<IntVector2> coordinates = GetCoordinatesForExpandedRing(center, 1);
			IBingoTileData[] adjacentTiles = new IBingoTileData[4];

			int invalidTileCount = 0;
			for (int ii = 0; ii < coordinates.Count; ii++) {
				IntVector2 diff = coordinates[ii] - center;
				if(diff.x != 0 && diff.y != 0)
					continue;

				adjacentTiles[invalidTileCount] = GetTileWithCoordinates (coordinates[ii]);
				invalidTileCount++;
			}
			return adjacentTiles;
		}

		public IntVector2 GetTileCoordinates(int tileIndex)
		{
			IBingoTileData tile = GetTileAtIndex(tileIndex);
			return GetCoordinateOfTile(tile);
		}

		/// <summary>
		/// Inverse of GetCoordinateOfTile: with height 5, coordinate (2, 3) gives index 2 * 5 + 3 =
		/// 13.
		/// </summary>
		public IBingoTile GetTileWithCoordinates(IntVector2 coordinate)
		{
			if (IsCoordinateInsideCard (coordinate)) {
				int index = coordinate.x * _cardHeight + coordinate.y;
				return GetTileAtIndex (index);
			}
			return NullBingoTile.Instance;
		}

		private IBingoTile GetTileWithNumber(int number)
		{
			if(!HasTileWithNumber(number))
			{
				return NullBingoTile.Instance;
			}

			return _numberToTileMap.Dictionary[number];
		}

		private IBingoTile GetTileAtIndex(int index)
		{
			if (index < 0 || TileCount <= index) {
				return NullBingoTile.Instance;
			}
			return _numberToTileMap.List[index].Value;
		}

		/// <summary>
		/// The card context is set before the special tile is attached, so the special tile already
		/// refers to this card when the tile receives it.
		/// </summary>
		private bool SetSpecialTileForTile (ISpecialBingoTile specialTile, IBingoTile tile)
		{
			specialTile.CardContext = this;
			bool dirtiedTile = tile.SetSpecialTile (specialTile);
			return dirtiedTile;
		}

		/// <summary>
		/// x = index / height and y = index % height. With height 5, index 12
		/// gives (2, 2).
		/// </summary>
		public IntVector2 GetCoordinateOfTile(IBingoTileData tile)
		{
			int column = tile.Index / _cardHeight;
			int row = tile.Index % _cardHeight;
			return IntVector2.Of(column, row);
		}

		private bool IsCoordinateInsideCard(IntVector2 coordinate) {
			return (coordinate.x >= 0 && coordinate.x < _cardWidth &&
				coordinate.y >= 0 && coordinate.y < _cardHeight);
		}

		/// <summary>
		/// Lists the perimeter of the square at Chebyshev distance expandCount, including points
		/// off the card, which gives 8 * expandCount coordinates (8 for 1, 16 for 2). The first
		/// loop adds the two full rows with their corners, and the second adds the side columns
		/// without repeating the corners.
		/// </summary>
		private List<IntVector2> GetCoordinatesForExpandedRing(IntVector2 center, int expandCount)
		{
			List<IntVector2> coordinates = new List<IntVector2> ();

			for (int x = center.x - expandCount; x <= center.x + expandCount; x++) {
				coordinates.Add (IntVector2.Of (x, center.y - expandCount));
				coordinates.Add (IntVector2.Of (x, center.y + expandCount));
			}
			for (int y = center.y - expandCount + 1; y <= center.y + expandCount - 1; y++) {
				coordinates.Add (IntVector2.Of (center.x - expandCount, y));
				coordinates.Add (IntVector2.Of (center.x + expandCount, y));
			}

			return coordinates;
		}
	}
}
