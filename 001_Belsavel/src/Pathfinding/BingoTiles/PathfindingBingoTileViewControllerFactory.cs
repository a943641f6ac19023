/*
 * Creates the view controller for each tile of a pathfinding card: a BingoTileViewController
 * backed by PathfindingBingoTileViewDataSource, with a pathfinding delegate chosen by what
 * PathfindingRegistry holds at that card and tile index. Each controller is registered in
 * BingoTileViewControllerRegistry so neighbours can be refreshed by index. One daub image provider
 * is shared by all tiles. Delegates are pooled per card and tile key, so a second request for the
 * same tile reuses its delegate. Dispose disposes the pooled delegates and clears the registry.
 */
using System;
using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game.Bingo;
using Belsavel.Game.Pathfinding;

namespace Pathfinding.BingoTiles
{
    public class PathfindingBingoTileViewControllerFactory : IDisposable, IBingoTileViewControllerFactory
    {
        IAdjacencyBasedDaubTileImageProvider        _daubTileImageProvider;
        Dictionary<string, PathfindingTileViewController> 
                                                    _viewControllerPool = new Dictionary<string, PathfindingTileViewController>();

        public PathfindingBingoTileViewControllerFactory()
        {
        }

        #region IBingoTileViewControllerFactory

        public BingoTileViewController MakeBingoTileViewController(IBingoTileData tileData, IBingoCardController cardController, BingoTileView tileView)
        {
            IAdjacencyBasedDaubTileImageProvider imageProvider = MakeDaubTileImageProvider();
            var viewDataSource = new PathfindingBingoTileViewDataSource(tileData, cardController, imageProvider);
            var viewController = new BingoTileViewController(viewDataSource, tileData, cardController, tileView);
            PathfindingTileViewController pathfindingViewController = MakePathfindingTileViewController(cardController, tileData);
            viewController.SetDelegate(pathfindingViewController);
            // PathfindingBingoTileViewDataSource looks up neighbours' controllers here when a tile
            // is correctly daubed.
            BingoTileViewControllerRegistry.Register(cardController.CardIndex, tileData.Index, viewController);
            return viewController;
        }

        #endregion

        public void Dispose()
        {
            _daubTileImageProvider = null;
            
            foreach (KeyValuePair<string, PathfindingTileViewController> kV in _viewControllerPool)
            {
                kV.Value.Dispose();
            }
            _viewControllerPool.Clear();
            
            BingoTileViewControllerRegistry.Clear();
        }

        PathfindingTileViewController MakePathfindingTileViewController(IBingoCardController cardController, IBingoTileData tileData)
        {
            string key = MathUtils.GetKey(cardController.CardIndex, tileData.Index);
            // A tile already seen gets its pooled delegate back, even if the registry contents
            // changed since it was created.
            if (_viewControllerPool.ContainsKey(key))
            {
                return _viewControllerPool[key];
            }
            
            PathfindingTileViewController pathfindingViewController = null;
            // Character tiles take precedence over target tiles when an index is registered as
            // both; any other tile gets the base delegate.
            if (PathfindingRegistry.HasCharacterTile(cardController.CardIndex, tileData.Index))
            {
                pathfindingViewController = new PathfindingCharacterTileViewController(cardController, tileData);
            }
            else if (PathfindingRegistry.HasTargetTile(cardController.CardIndex, tileData.Index))
            {
                pathfindingViewController = new PathfindingTargetTileViewController(cardController, tileData);
            }
            else
            {
                pathfindingViewController = new PathfindingTileViewController(cardController, tileData);
            }
            
            _viewControllerPool[key] = pathfindingViewController;
            return _viewControllerPool[key];
        }

        IAdjacencyBasedDaubTileImageProvider MakeDaubTileImageProvider()
        {
            // Built lazily on first use from the room current in PathfindingRegistry at that
            // moment, then reused until Dispose clears it.
            if (_daubTileImageProvider != null)
            {
                return _daubTileImageProvider;
            }
            
            IPathfindingRoom pathfindingRoom   = PathfindingRegistry.GetCurrentPathfindingRoom();
            
            _daubTileImageProvider = new RoomAssetBasedDaubTileImageProvider(pathfindingRoom);
            return _daubTileImageProvider;
        }
    }
}
