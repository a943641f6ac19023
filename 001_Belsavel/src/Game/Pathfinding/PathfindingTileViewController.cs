/*
 * Base controller for a bingo tile that may carry a pathfinding prefab. Once the tile is presented
 * and correctly daubed, and the registry holds a pathfinding card tile for it, it loads the card
 * tile's prefab onto the tile view. On presentation it either acts at once or subscribes to the
 * tile's daub event. Dismissal unsubscribes, cancels a pending load and destroys the loaded
 * object. Subclasses hook in by overriding InstantiatePrefab and HandleTilePrefabInstantiated, and
 * call the base versions so the load runs and the object is stored.
 */
using System;
using Belsavel.Core;
using Belsavel.Game.Bingo;
using UnityEngine;

namespace Belsavel.Game.Pathfinding
{
    /// <summary>
    /// Pathfinding tile prefab controller.
    /// </summary>
    public class PathfindingTileViewController : IDisposable, IBingoTileViewControllerDelegate
    {
        protected IBingoTileData _tileData;
        protected IBingoCardController _cardController;
        protected BingoTileView _tileView;
        protected GameObject _tileObject;
        private IPrefabLoadRequest _loadRequest;

        public PathfindingTileViewController(IBingoCardController cardController, IBingoTileData tileData)
        {
            _tileData = tileData;
            _cardController = cardController;
        }

        /// <summary>
        /// Gets the pathfinding card tile.
        /// </summary>
        protected IPathfindingCardTile PathfindingCardTile
        {
            get
            {
                return PathfindingRegistry.GetCardTile(_cardController.CardIndex, _tileData.Index);
            }
        }


        /// <summary>
        /// Gets a value indicating whether the card contains this tile.
        /// </summary>
        private bool HasPathfindingCardTile
        {
            get
            {
                return PathfindingRegistry.HasCardTile(_cardController.CardIndex, _tileData.Index);
            }
        }

        /// <summary>
        /// Handles the tile view being presented.
        /// </summary>
        public virtual void HandleTileViewPresented(BingoTileView tileView)
        {
            _tileView = tileView;
            // A tile that is already daubed when presented gets its prefab now; otherwise the daub
            // event triggers the prefab later.
            if(_tileData.IsCorrectlyDaubed)
            {
                HandleTileCorrectlyDaubed(_tileData);
            }
            else
            {
                _tileData.TileCorrectlyDaubed += this.HandleTileCorrectlyDaubed;
            }
        }

        /// <summary>
        /// Handles the tile being dismissed.
        /// </summary>
        public virtual void HandleTileViewWillBeDismissed(BingoTileView tileView)
        {
            _tileData.TileCorrectlyDaubed -= this.HandleTileCorrectlyDaubed;
            if (_loadRequest != null)
            {
                _loadRequest.Cancel();
                _loadRequest = null;
            }

            if(_tileObject != null)
            {
                GameObject.Destroy(_tileObject);
            }
        }

        /// <summary>
        /// Dispose this instance.
        /// </summary>
        public virtual void Dispose()
        {
        }

        protected virtual void HandleTileCorrectlyDaubed(IBingoTileData tileData)
        {
            // A daub that arrives while no view is set creates nothing.
            if (_tileView == null)
            {
                return;
            }

            if(!PathfindingRegistry.HasCardTile(_cardController.CardIndex, tileData.Index))
            {
                return;
            }

            InstantiatePrefab();
        }

        protected virtual void InstantiatePrefab()
        {
            // A card tile with no prefab name loads nothing, so HandleTilePrefabInstantiated never
            // runs for it.
            if (String.IsNullOrEmpty(PathfindingCardTile.PrefabName))
            {
                return;
            }

            // The request is kept so that dismissal can cancel it before the callback stores the
            // object.
            _loadRequest = PrefabLoader.InstantiateOnObject(_tileView.gameObject, PathfindingCardTile.PrefabName, HandleTilePrefabInstantiated);
        }

        protected virtual void HandleTilePrefabInstantiated(GameObject tilePrefab)
        {
            _tileObject = tilePrefab;
        }
    }
}
