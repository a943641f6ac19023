/*
 * Runs before a bingo game is set up and, for rooms with pathfinding data, switches the game over
 * to pathfinding. It swaps in the pathfinding card prefab, tile factory and tile view controller
 * factory, and registers the room. It then attaches one animation criteria notifier per valid card
 * to the game-end interceptor, and adds the pathfinding bingo-count hooks and wheel-tab criterion.
 * The game cards array is returned unchanged in every case. When the game is about to be disposed,
 * the handler undoes the event subscriptions, notifiers, criteria and hook lists, then tells
 * PathfindingGameManager.
 */
using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.UI;

namespace Belsavel.Game.Pathfinding
{
    public class PathfindingPreGameSetupHook : IHook<IBingoGame, GameCard[]>
    {
        /// <summary>
        /// Kept so the dispose handler can remove exactly the notifiers this hook added to the
        /// interceptor.
        /// </summary>
        List<ICriteriaNotifier>               _criteriaNotifiers = new List<ICriteriaNotifier>();
        
        public PathfindingPreGameSetupHook()
        {
            
        }
        #region IHook
        
        public GameCard[] GetValue(IBingoGame bingoGame, GameCard[] gameCards)
        {
            IPathfindingManager pathfindingManager = PathfindingManagerFactory.GetManager();
            int roomId                             = bingoGame.Room.RoomId;
            
            if (!pathfindingManager.HasPathfindingRoomData(roomId))
            {
                return gameCards;
            }
            
            // Cleared before the room is registered so registry data from a previous game does not
            // carry over.
            PathfindingRegistry.ClearRegisteredData();
            BingoCardFactory.SetPrefab("room_gamecard_pathfinding", BingoCardFactory.TileSlotPrefabPathfinding);
            BingoTileFactoryLocator.SetBingoTileFactory(new PathfindingBingoTileFactory(roomId));
            BingoTileViewControllerFactoryLocator.SetFactory(new global::Pathfinding.BingoTiles.PathfindingBingoTileViewControllerFactory());
            IPathfindingRoom pathfindingRoom       = pathfindingManager.LoadPathfindingRoomByRoomId(roomId);
            PathfindingRegistry.RegisterRoom(pathfindingRoom);
            // Game card i maps to room card index i; indices without a valid pathfinding card get
            // no notifier.
            for (int i = 0; i < gameCards.Length; i++)
            {
                IPathfindingCard pathfindingCard = pathfindingRoom.LoadCardByIndex(i);
                if (!pathfindingCard.IsValid())
                {
                    continue;
                }
                
                ICriteriaNotifier notifier = new PathfindingCardAnimationCriteriaNotifier(bingoGame, pathfindingCard);
                _criteriaNotifiers.Add(notifier);
                bingoGame.AdvanceToGameEndInterceptor.AddCriteriaNotifier(notifier);
            }
            
            CardCollection.BingoedCardCountHooks.AddHook(new PathfindingBingoedCardCountHook());
            CardCollection.BingoCountHooks.AddHook(new PathfindingBingoedCardCountHook());
            
            WheelTabViewController.ShouldShowBingoTabCriteria.Or(new IsPathfindingCardBingoedCriterion());
            
            BingoGame.GameWillBeDisposed += HandleGameWillBeDisposed;
            BingoGame.GameSetupEnded += PathfindingGameManager.HandleGameSetupEnded;
            return gameCards;
        }
        #endregion

        void HandleGameWillBeDisposed(IBingoGame bingoGame)
        {
            BingoGame.GameWillBeDisposed -= HandleGameWillBeDisposed;
            BingoGame.GameSetupEnded -= PathfindingGameManager.HandleGameSetupEnded;

            for (int i = 0; i < _criteriaNotifiers.Count; i++)
            {
                bingoGame.AdvanceToGameEndInterceptor.RemoveCriteriaNotifier(_criteriaNotifiers[i]);
            }

            _criteriaNotifiers.Clear();
            WheelTabViewController.ResetCriteria();
                
            // Both hook lists are replaced with empty ones, which drops any other hooks they held
            // as well as the ones added here.
            CardCollection.BingoedCardCountHooks = new HookList<ICardCollectionData, int>();
            CardCollection.BingoCountHooks = new HookList<ICardCollectionData, int>();
            
            PathfindingGameManager.HandleGameDisposed(bingoGame);
        }
    }
}
