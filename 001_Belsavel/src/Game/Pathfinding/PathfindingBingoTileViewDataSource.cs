/*
 * Supplies the view data for one tile on a pathfinding card, forwarding most properties to a
 * wrapped BingoTileViewData and adding a daub image chosen by which neighbouring tiles are
 * correctly daubed. The constructor subscribes to the tile's TileCorrectlyDaubed event, and
 * Dispose removes that subscription. When the tile becomes correctly daubed, the view controller
 * of each adjacent tile is looked up in BingoTileViewControllerRegistry and refreshed, so that
 * tile's own daub image can take the new neighbour into account.
 */
using System;
using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.Game.Bingo;

namespace Belsavel.Game.Pathfinding
{
    public class PathfindingBingoTileViewDataSource : IDisposable, IBingoTileViewDataSource
    {
        IBingoTileData _tileData;
        IBingoCardController _cardController;
        BingoTileViewData _tileViewDataSource;

        IAdjacencyBasedDaubTileImageProvider _imageProvider;

        public PathfindingBingoTileViewDataSource(IBingoTileData tileData, IBingoCardController cardController, IAdjacencyBasedDaubTileImageProvider imageProvider)
        {
            _tileViewDataSource = new BingoTileViewData(tileData, cardController);
            _tileData = tileData;
            _cardController = cardController;
            _imageProvider = imageProvider;

            _tileData.TileCorrectlyDaubed += HandleTileCorrectlyDaubed;
        }

        #region IBingoTileViewDataSource

        public int TileIndex     { get { return _tileViewDataSource.TileIndex; } }     
        public string NumberText { get { return _tileViewDataSource.NumberText; } }
        public bool IsNumberVisible { get { return !_tileViewDataSource.IsDaubed; } } 
        public bool IsDaubed { get { return _tileViewDataSource.IsDaubed;} } 
        
        public List<ISpecialBingoTile> SpecialTiles { get { return _tileViewDataSource.SpecialTiles; } } 
        public bool ShouldShowSpecialTiles { get { return _tileViewDataSource.ShouldShowSpecialTiles; } }
        
        /// <summary>
        /// Recomputed on every read, since neighbours' daub state can change between refreshes.
        /// </summary>
        public string DaubImage { get { return GetDaubImage(); } }
        
        public string ValidDaubParticleName { get { return _tileViewDataSource.ValidDaubParticleName; } }
        public string InvalidDaubParticleName { get { return _tileViewDataSource.InvalidDaubParticleName; } }
        public string UndaubParticleName { get { return _tileViewDataSource.UndaubParticleName; } }
        public string InvalidDaubPreventedParticleName { get { return _tileViewDataSource.InvalidDaubPreventedParticleName; } }
        public bool ShouldShowHints { get { return _tileViewDataSource.ShouldShowHints; } }

        #endregion

        public void Dispose()
        {
            _tileData.TileCorrectlyDaubed -= HandleTileCorrectlyDaubed;
        }

        /// <summary>
        /// Builds a direction mask from the correctly daubed neighbours by comparing grid
        /// coordinates; only the sign of each offset matters, and a negative y offset maps to Up.
        /// Example: a tile at (2,2) with correctly daubed neighbours at (3,2) and (2,1) gives Right
        /// | Up. A neighbour offset on both axes would set two flags.
        /// </summary>
        private string GetDaubImage()
        {
            IBingoTileData[] adjacentTiles = _cardController.GetAdjacentTiles(_tileData.Index);
            DirectionFlag directions  = DirectionFlag.None;
            IntVector2 currentTileCoordinates = _cardController.GetTileCoordinates(_tileData.Index);
            
            for (int i = 0; i < adjacentTiles.Length; i++)
            {
                bool isAdjacentTileCorrectlyDaubed = adjacentTiles[i].IsCorrectlyDaubed;
                
                // Neighbours that are undaubed or not correctly daubed add no direction.
                if (!isAdjacentTileCorrectlyDaubed)
                {
                    continue;
                }
                
                IntVector2 adjacentTileCoordinates = _cardController.GetTileCoordinates(adjacentTiles[i].Index);
                int x = adjacentTileCoordinates.x - currentTileCoordinates.x;
                int y = adjacentTileCoordinates.y - currentTileCoordinates.y;
                
                if (x > 0)
                {
                    directions |= DirectionFlag.Right;
                }
                else if (x < 0)
                {
                    directions |= DirectionFlag.Left;
                }
                
                if (y < 0)
                {
                    directions |= DirectionFlag.Up;
                }
                else if (y > 0)
                {
                    directions |= DirectionFlag.Down;
                }
            }
            
            
            return _imageProvider.GetDaubTileImageWithAdjacencyMask(directions);
        }

        /// <summary>
        /// Refreshes the neighbours rather than this tile, because each neighbour's mask depends on
        /// this tile's correct daub. Every adjacent index needs a view controller registered for
        /// this card for the refresh to work.
        /// </summary>
        void HandleTileCorrectlyDaubed(IBingoTileData tileData)
        {
            IBingoTileData[] adjacentTiles = _cardController.GetAdjacentTiles(tileData.Index);
            
            foreach (IBingoTileData adjacentTileData in adjacentTiles)
            {
                BingoTileViewController adjacentTileView = BingoTileViewControllerRegistry.GetViewController(_cardController.CardIndex, adjacentTileData.Index);
                adjacentTileView.RefreshView();
            }
        }
    }
}
