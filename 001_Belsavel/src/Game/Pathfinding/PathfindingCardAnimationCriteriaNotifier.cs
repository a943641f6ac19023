/*
 * Holds back the bingo game's advance to game end while one pathfinding card's characters are
 * animating. The constructor subscribes to the path start and end events of each character
 * controller on the card and to the static BingoGame.GameSetupEnded. The subscription to
 * active-page changes is added only once setup ends. Each of these events raises
 * CriteriaIsMetUpdated so listeners re-read IsCriteriaMet. Dispose removes the subscriptions and
 * nulls the references, so the notifier is not usable afterwards.
 */
using System;
using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.Game.Bingo;

namespace Belsavel.Game.Pathfinding
{
    public class PathfindingCardAnimationCriteriaNotifier : IDisposable, ICriteriaNotifier
    {
        IBingoGame                          _bingoGame;
        IPathfindingCard                    _pathfindingCard;
        /// <summary>
        /// Character controllers collected at construction and checked by IsCriteriaMet.
        /// </summary>
        List<IPathfindingCharacterController>    _characterControllers;

        public PathfindingCardAnimationCriteriaNotifier(IBingoGame bingoGame, IPathfindingCard pathfindingCard)
        {
            _characterControllers       = new List<IPathfindingCharacterController>();
            CriteriaIsMetUpdated        = new S8Event<ICriteriaNotifier>();
            _pathfindingCard            = pathfindingCard;
            _bingoGame                  = bingoGame;
            foreach (KeyValuePair<int, IPathfindingCardCharacterTile> kV in pathfindingCard.CharacterTiles)
            {
                _characterControllers.Add(kV.Value.CharacterController);
                kV.Value.CharacterController.CharacterPathStarted += HandlePathfindingCharacterPathStarted;
                kV.Value.CharacterController.CharacterPathEnded += HandlePathfindingCharacterPathEnded;
            }
            
            BingoGame.GameSetupEnded += HandleGameSetupEnded;
        }

        #region ICriteriaNotifier
        
        public S8Event<ICriteriaNotifier> CriteriaIsMetUpdated { get; set; }
        public bool IsCriteriaMet
        {
            get
            {
                // A card off the active page never holds back game end, even if its characters are
                // still moving.
                if (!_bingoGame.CardCollection.IsCardIndexInActivePage(_pathfindingCard.CardIndex))
                {
                    return true;
                }
                
                // Any character still processing a path makes the criterion false; a card with no
                // characters always passes.
                for (int i = 0; i < _characterControllers.Count; i++)
                {
                    if (_characterControllers[i].IsProcessingPath)
                    {
                        return false;
                    }
                }
                return true;
            }
        }
        #endregion


        void HandleGameSetupEnded(IBingoGame bingoGame)
        {
            _bingoGame.CardCollection.ActivePageUpdated += HandleActivePageUpdated;
        }

        public void Dispose()
        {
            
            BingoGame.GameSetupEnded -= HandleGameSetupEnded;
            foreach (KeyValuePair<int, IPathfindingCardCharacterTile> kV in _pathfindingCard.CharacterTiles)
            {
                kV.Value.CharacterController.CharacterPathStarted -= HandlePathfindingCharacterPathStarted;
                kV.Value.CharacterController.CharacterPathEnded -= HandlePathfindingCharacterPathEnded;
            }
            _bingoGame.CardCollection.ActivePageUpdated -= HandleActivePageUpdated;
            _pathfindingCard = null;
            _characterControllers = null;
            _bingoGame = null;
        }

        void HandlePathfindingCharacterPathStarted(IPathfindingCharacterController characterController, IPathfindingCharacterCommand command)
        {
            // Events are filtered by card index, so a controller reporting another card raises
            // nothing.
            if (characterController.CardIndex != _pathfindingCard.CardIndex)
            {
                return;
            }
            CriteriaIsMetUpdated.Invoke(this);
        }

        void HandlePathfindingCharacterPathEnded(IPathfindingCharacterController characterController, IPathfindingCharacterCommand command)
        {
            if (characterController.CardIndex != _pathfindingCard.CardIndex)
            {
                return;
            }
            
            CriteriaIsMetUpdated.Invoke(this);
        }

        /// <summary>
        /// Re-evaluated on page change because the active-page check in IsCriteriaMet depends on
        /// it.
        /// </summary>
        void HandleActivePageUpdated()
        {
            CriteriaIsMetUpdated.Invoke(this);
        }
    }
}
