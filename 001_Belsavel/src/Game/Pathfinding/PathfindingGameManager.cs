/*
 * Tracks pathfinding progress for the current bingo game and moves character tiles toward targets.
 * HandleGameSetupEnded must run first: it creates the reached-sets and subscribes to daub events,
 * to arrival events of each already registered character tile, and to registry registration
 * events. A correct daub or a new tile registration leads to UpdateConnectedPaths, which queues a
 * path to the closest unreached target for each active character whose tile connects to the
 * triggering tile. Arrivals record the reached target and character, then either call Bingo or
 * recompute paths. The game stops once every card's progress meets its maximum, and
 * HandleGameDisposed unsubscribes and clears this state.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Game.Bingo;
using Belsavel.LorreNo;
using UnityEngine;

namespace Belsavel.Game.Pathfinding
{
    public static class PathfindingGameManager
    {
        /// <summary>
        /// Null before setup and after disposal; the handlers that check it return early then.
        /// </summary>
        private static IBingoGame _currentBingoGame;
        /// <summary>
        /// Targets reached during this game, read only by GetDisplayProgress; being a set, a target
        /// reached twice counts once.
        /// </summary>
        private static HashSet<IPathfindingCardTargetTile> _reachedTargets;
        /// <summary>
        /// Characters that reached a target during this game, read only by GetDisplayProgress, each
        /// counted once.
        /// </summary>
        private static HashSet<IPathfindingCardCharacterTile> _charactersThatReachedTarget;

        /// <summary>
        /// Raised at the end of HandleCharacterArrivedToTarget, after the sets are updated and
        /// Bingo or the path update has run.
        /// </summary>
        public static S8Event<IPathfindingCharacterController> CharacterArriveAtTarget = new S8Event<IPathfindingCharacterController>();
        /// <summary>
        /// Raised after the completion check, so listeners can read an up-to-date AllCardsComplete.
        /// </summary>
        public static S8Event<IPathfindingCardCharacterTile, IPathfindingCardTargetTile> CharacterTileArrivedToTarget = new S8Event<IPathfindingCardCharacterTile, IPathfindingCardTargetTile>();

        /// <summary>
        /// Recomputed across all cards on each tile-level arrival, and reset to false on disposal.
        /// </summary>
        public static bool AllCardsComplete { get; private set; }

        public static void HandleGameSetupEnded(IBingoGame bingoGame)
        {
            // Fresh sets per game, so arrivals from an earlier game never count toward this one.
            _reachedTargets = new HashSet<IPathfindingCardTargetTile>();
            _charactersThatReachedTarget = new HashSet<IPathfindingCardCharacterTile>();
            // Must be assigned before AddEventListeners, which reads this game's card collection.
            _currentBingoGame = bingoGame;

            // Only character tiles already registered at this moment are hooked for arrival
            // events here; tiles registered later are hooked in HandleCharacterTileRegistered.
            AddEventListeners();
        }

        public static void HandleGameDisposed(IBingoGame bingoGame)
        {
            // RemoveEventListeners reads _currentBingoGame, so it must run before the reference is
            // nulled below.
            RemoveEventListeners();

            _currentBingoGame = null;
            AllCardsComplete = false;

            _reachedTargets.Clear();
            _charactersThatReachedTarget.Clear();
        }

        /// <summary>
        /// Hooks each character tile registered on any of the game's card indices at this moment,
        /// then listens to the registry for tiles registered later.
        /// </summary>
        public static void AddEventListeners()
        {
            _currentBingoGame.CardCollection.TileCorrectlyDaubed += HandleTileCorrectlyDaubed;

            // Iterate around and hook up all character tiles
            foreach (int cardIndex in _currentBingoGame.CardCollection.GetCardIndices())
            {
                IEnumerable<IPathfindingCardCharacterTile> characterTiles = PathfindingRegistry.GetCharacterTiles(cardIndex);
                foreach (IPathfindingCardCharacterTile tile in characterTiles)
                {
                    // Controller-level arrival drives reached-target bookkeeping and the Bingo
                    // check.
                    tile.CharacterController.CharacterArrivedToTarget += HandleCharacterArrivedToTarget;
                    // Tile-level arrival drives the all-cards completion check.
                    tile.CharacterArrivedToTarget += HandleCharacterTileArrivedToTarget;
                }
            }

            PathfindingRegistry.TargetTileRegistered += HandleTargetTileRegistered;
            PathfindingRegistry.CharacterTileRegistered += HandleCharacterTileRegistered;
        }
        
        /// <summary>
        /// Mirrors AddEventListeners, but reaches only character tiles still in the registry when
        /// it runs, including those hooked later by HandleCharacterTileRegistered.
        /// </summary>
        public static void RemoveEventListeners()
        {
            _currentBingoGame.CardCollection.TileCorrectlyDaubed -= HandleTileCorrectlyDaubed;

            foreach (int cardIndex in _currentBingoGame.CardCollection.GetCardIndices())
            {
                IEnumerable<IPathfindingCardCharacterTile> characterTiles = PathfindingRegistry.GetCharacterTiles(cardIndex);
                foreach (IPathfindingCardCharacterTile tile in characterTiles)
                {
                    tile.CharacterController.CharacterArrivedToTarget -= HandleCharacterArrivedToTarget;
                    tile.CharacterArrivedToTarget -= HandleCharacterTileArrivedToTarget;
                }
            }

            PathfindingRegistry.TargetTileRegistered -= HandleTargetTileRegistered;
            PathfindingRegistry.CharacterTileRegistered -= HandleCharacterTileRegistered;
        }

        /// <summary>
        /// A newly registered target can open a route for waiting characters, so paths on its card
        /// are recomputed with the target's own tile as the connectivity start.
        /// </summary>
        static void HandleTargetTileRegistered(IPathfindingCardTargetTile targetTile)
        {
            if (_currentBingoGame == null)
            {
                return;
            }

            IBingoCardController cardController = _currentBingoGame.CardCollection.GetCardForIndex(targetTile.PathfindingCardTile.CardIndex);
            // The target belongs to a card index that the current game does not have, so there is
            // nothing to update.
            if (cardController == null)
            {
                return;
            }

            IBingoTileData tileData = cardController.GetTileDataAtIndex(targetTile.PathfindingCardTile.TileIndex);
            UpdateConnectedPaths(cardController, tileData);
        }

        static void HandleCharacterTileRegistered(IPathfindingCardCharacterTile characterTile)
        {
            if (_currentBingoGame == null)
            {
                return;
            }

            IBingoCardController cardController = _currentBingoGame.CardCollection.GetCardForIndex(characterTile.PathfindingCardTile.CardIndex);
            if (cardController == null)
            {
                return;
            }

            // Late-registered characters missed AddEventListeners, so both arrival events are
            // hooked here.
            characterTile.CharacterController.CharacterArrivedToTarget += HandleCharacterArrivedToTarget;
            characterTile.CharacterArrivedToTarget += HandleCharacterTileArrivedToTarget;

            IBingoTileData tileData = cardController.GetTileDataAtIndex(characterTile.PathfindingCardTile.TileIndex);
            UpdateConnectedPaths(cardController, tileData);
        }

        static void HandleTileCorrectlyDaubed(IBingoCardController cardController, IBingoTileData tileData)
        {
            UpdateConnectedPaths(cardController, tileData);
        }

        /// <summary>
        /// Recomputes routes for every active character on the card, with fromTile as the tile each
        /// character must be connected to before it moves.
        /// </summary>
        static void UpdateConnectedPaths(IBingoCardController cardController, IBingoTileData fromTile)
        {
            IEnumerable<IPathfindingCardCharacterTile> characterTiles = PathfindingRegistry.GetCharacterTiles(cardController.CardIndex).GetWhereEnumerable(
                cardCharacterTile => !cardCharacterTile.PathfindingCardTile.IsInactive);
            IEnumerable<IPathfindingCardTargetTile> targetTiles = PathfindingRegistry.GetTargetTiles(cardController.CardIndex);
            // Coordinates of each active character's current tile, passed to the shortest-path
            // search as blacklisted so characters plan around one another.
            var blacklistedCoords = new HashSet<IntVector2>();
            foreach (IPathfindingCardCharacterTile cardCharacterTile in characterTiles)
            {
                IntVector2 coords = cardController.GetTileCoordinates(cardCharacterTile.CurrentTileIndex);
                blacklistedCoords.Add(coords);
            }

            // Characters are handled in registry order, and each one that gets a path moves its
            // blacklist entry to its new tile, so later characters plan against the updated
            // positions.
            foreach (IPathfindingCardCharacterTile cardCharacterTile in characterTiles)
            {
                // Read before the update so the old coordinate can be dropped from the blacklist
                // if the character was given a path.
                IntVector2 curCoords = cardController.GetTileCoordinates(cardCharacterTile.CurrentTileIndex);
                bool updated = UpdateCharacterTileIfNecessary(cardController, fromTile, cardCharacterTile, targetTiles, blacklistedCoords);
                if (updated)
                {
                    IntVector2 newCoords = cardController.GetTileCoordinates(cardCharacterTile.CurrentTileIndex);
                    blacklistedCoords.Remove(curCoords);
                    blacklistedCoords.Add(newCoords);
                }
            }
        }

        /// <summary>
        /// Returns true only when a new path was queued for the character.
        /// </summary>
        static bool UpdateCharacterTileIfNecessary(IBingoCardController cardController, IBingoTileData daubedTile,
            IPathfindingCardCharacterTile characterTile, IEnumerable<IPathfindingCardTargetTile> targetTiles, HashSet<IntVector2> blacklistedCoords)
        {
            // Candidates are active targets this character has not reached yet, turned into grid
            // coordinates.
            List<IntVector2> candidateTargetCoordinates = targetTiles.GetWhereEnumerable(
                    targetTile => !characterTile.HasReachedTile(targetTile.TargetTileId) && !targetTile.PathfindingCardTile.IsInactive)
                .Select(targetTile => cardController.GetTileCoordinates(targetTile.PathfindingCardTile.TileIndex));

            IBingoTileData currentCardTile = cardController.GetTileDataAtIndex(characterTile.CurrentTileIndex);

            // A character is rerouted only when its current tile is connected to the tile that
            // triggered the update.
            bool connected = PathfindingHelper.AreTilesConnected(cardController, currentCardTile, daubedTile);
            if (!connected)
            {
                return false;
            }

            var pathCandidate = PathfindingHelper.GetShortestPathToClosestTile(cardController, currentCardTile, candidateTargetCoordinates, blacklistedCoords);
            // An empty path, or one of length 1 or less, gives no step to take, so nothing is
            // queued.
            if (pathCandidate.path.IsEmpty() || pathCandidate.Length <= 1)
            {
                return false;
            }

            // The card tile at the chosen target's coordinates is passed along with the path and
            // its start and end indices.
            IBingoTileData target = cardController.GetTileWithCoordinates(pathCandidate.targetCoords);
            characterTile.QueuePath(target, pathCandidate.path, pathCandidate.startIndex, pathCandidate.endIndex);
            return true;
        }

        /// <summary>
        /// Runs UpdateConnectedPaths once per character, using that character's own current tile as
        /// the connectivity start, so each character is checked at least against its own position.
        /// </summary>
        public static void UpdateCardState(int cardIndex)
        {
            if (_currentBingoGame == null)
            {
                return;
            }

            IBingoCardController cardController = _currentBingoGame.CardCollection.GetCardForIndex(cardIndex);
            IEnumerable<IPathfindingCardCharacterTile> characterTiles = PathfindingRegistry.GetCharacterTiles(cardController.CardIndex);
            foreach (IPathfindingCardCharacterTile characterTile in characterTiles)
            {
                IBingoTileData tileData = cardController.GetTileDataAtIndex(characterTile.CurrentTileIndex);
                UpdateConnectedPaths(cardController, tileData);
            }
        }

        static void HandleCharacterArrivedToTarget(IPathfindingCharacterController characterController,
            IPathfindingCharacterCommand command)
        {
            if (_currentBingoGame == null)
            {
                return;
            }

            int cardIndex = characterController.CardIndex;
            IBingoCardController cardController = _currentBingoGame.CardCollection.GetCardForIndex(cardIndex);

            // The command's target coordinates are turned into a tile index to look up the
            // registered target tile.
            int tileIndex = cardController.GetTileWithCoordinates(command.Target).Index;
            IPathfindingCardTargetTile targetTile = PathfindingRegistry.GetTargetTile(cardIndex, tileIndex);

            // The character tile is found by the controller's tile index, the same key the
            // registry stores characters under.
            var characterTile = PathfindingRegistry.GetCharacterTile(cardIndex, characterController.TileIndex);

            // An inactive character stops listening for further controller arrivals after this
            // one; its tile-level arrival hook stays.
            if (characterTile.PathfindingCardTile.IsInactive)
            {
                characterTile.CharacterController.CharacterArrivedToTarget -= HandleCharacterArrivedToTarget;
            }

            _reachedTargets.Add(targetTile);
            _charactersThatReachedTarget.Add(characterTile);

            // When the card cannot bingo yet, paths are recomputed so the remaining characters
            // react to the new positions.
            if (cardController.CanBingo())
            {
                cardController.Bingo();
            }
            else
            {
                UpdateCardState(cardIndex);
            }

            CharacterArriveAtTarget.Invoke(characterController);
        }

        /// <summary>
        /// Recomputes completion from scratch for every card on each arrival, rather than tracking
        /// it per card.
        /// </summary>
        static void HandleCharacterTileArrivedToTarget(IPathfindingCardCharacterTile characterTile, IPathfindingCardTargetTile targetTile)
        {
            int[] cardIndices = _currentBingoGame.CardCollection.GetCardIndices();
            // Starts true and is ANDed per card; with no card indices it stays true and the game
            // stops.
            AllCardsComplete = true;
            for (int i = 0; i < cardIndices.Length; i++)
            {
                AllCardsComplete &= GetProgress(cardIndices[i]) >= GetMaxProgress(cardIndices[i]);
            }
            if (AllCardsComplete)
            {
                _currentBingoGame.StopGame();
            }

            CharacterTileArrivedToTarget.Invoke(characterTile, targetTile);
        }

        /// <summary>
        /// Returns the larger of the two win-condition counts; for example 3 characters and 2
        /// targets gives 3.
        /// </summary>
        public static int GetMaxProgress(int cardIndex)
        {
            IPathfindingRoom pathfindingRoom = PathfindingRegistry.GetCurrentPathfindingRoom();
            IPathfindingCard pathfindingCard = pathfindingRoom.LoadCardByIndex(cardIndex);
            int numCharactersRequired = pathfindingCard.WinConditionCharacterCount;
            int numTargetsRequired = pathfindingCard.WinConditionTargetCount;
            if (numTargetsRequired == numCharactersRequired)
            {
                return numTargetsRequired;
            }

            if (numTargetsRequired < numCharactersRequired)
            {
                return numCharactersRequired;
            }

            return numTargetsRequired;
        }

        /// <summary>
        /// Counts from live tile state: summed target capacities, and character-target pairs where
        /// the character has reached that target.
        /// </summary>
        public static int GetProgress(int cardIndex)
        {
            IPathfindingRoom pathfindingRoom = PathfindingRegistry.GetCurrentPathfindingRoom();
            IPathfindingCard pathfindingCard = pathfindingRoom.LoadCardByIndex(cardIndex);
            IEnumerable<IPathfindingCardTargetTile> targetTiles = PathfindingRegistry.GetTargetTiles(cardIndex);
            IEnumerable<IPathfindingCardCharacterTile> characterTiles = PathfindingRegistry.GetCharacterTiles(cardIndex);

            int numCharactersRequired = pathfindingCard.WinConditionCharacterCount;
            int numTargetsRequired = pathfindingCard.WinConditionTargetCount;
            int numReachedTargets = targetTiles.Sum(targetTile => targetTile.CurrentCapacity);
            // A character that has reached two targets adds 2 here.
            int numCharactersArrivedToTarget = characterTiles.Sum(characterTile => targetTiles.Sum(targetTile => characterTile.HasReachedTile(targetTile.TargetTileId) ? 1 : 0));
            return GetProgress(numTargetsRequired, numCharactersRequired, numReachedTargets, numCharactersArrivedToTarget);
        }

        /// <summary>
        /// Same formula as GetProgress, but counts only registered tiles recorded in this game's
        /// reached-sets, each at most once.
        /// </summary>
        public static int GetDisplayProgress(int cardIndex)
        {
            IPathfindingRoom pathfindingRoom = PathfindingRegistry.GetCurrentPathfindingRoom();
            IPathfindingCard pathfindingCard = pathfindingRoom.LoadCardByIndex(cardIndex);
            IEnumerable<IPathfindingCardTargetTile> targetTiles = PathfindingRegistry.GetTargetTiles(cardIndex);
            IEnumerable<IPathfindingCardCharacterTile> characterTiles = PathfindingRegistry.GetCharacterTiles(cardIndex);

            int numCharactersRequired = pathfindingCard.WinConditionCharacterCount;
            int numTargetsRequired = pathfindingCard.WinConditionTargetCount;
            int numReachedTargets = targetTiles.Sum(targetTile => _reachedTargets.Contains(targetTile) ? 1 : 0);
            int numCharactersArrivedToTarget = characterTiles.Sum(characterTile => _charactersThatReachedTarget.Contains(characterTile) ? 1 : 0);
            return GetProgress(numTargetsRequired, numCharactersRequired, numReachedTargets, numCharactersArrivedToTarget);
        }

        /// <summary>
        /// With equal requirements, averages the two clamped counts by integer division: 2 and 2
        /// required, 2 targets and 1 character reached gives (2 + 1) / 2 = 1. Otherwise only the
        /// larger requirement's clamped count is returned, so the result never exceeds
        /// GetMaxProgress for the same counts.
        /// </summary>
        static int GetProgress(int numTargetsRequired, int numCharactersRequired, int numReachedTargets, int numCharactersArrivedToTarget)
        {
            if (numTargetsRequired == numCharactersRequired)
            {
                return (Mathf.Min(numTargetsRequired, numReachedTargets) + Mathf.Min(numCharactersRequired, numCharactersArrivedToTarget)) / 2;
            }

            if (numTargetsRequired < numCharactersRequired)
            {
                return Mathf.Min(numCharactersRequired, numCharactersArrivedToTarget);
            }

            return Mathf.Min(numTargetsRequired, numReachedTargets);
        }
    }
}
