/*
 * Keeps static lookups for the current game's pathfinding tiles. Every registered tile is stored
 * under a card-and-tile key, target and character tiles are also stored per card index and then
 * per tile index, and cards and the current room are kept by index. Registering a character or
 * target tile fills both maps before raising CharacterTileRegistered or TargetTileRegistered,
 * which PathfindingGameManager listens to. Missing entries come back as empty arrays or shared
 * Null instances instead of null. ClearRegisteredData empties every map and resets the room but
 * leaves event subscribers attached.
 */
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game.Pathfinding
{
    public static class PathfindingRegistry
    {
        public static S8Event<IPathfindingCardCharacterTile> CharacterTileRegistered;
        public static S8Event<IPathfindingCardTargetTile> TargetTileRegistered;

        /// <summary>
        /// Keyed by MathUtils.GetKey of card index and tile index, and shared by both character and
        /// target tiles.
        /// </summary>
        private static Dictionary<string, IPathfindingCardTile> _pathfindingCardTileMap;

        /// <summary>
        /// Outer key is the card index and inner key the tile index; registering again at the same
        /// pair replaces the earlier tile.
        /// </summary>
        private static Dictionary<int, Dictionary<int, IPathfindingCardTargetTile>> _targetTiles;
        /// <summary>
        /// Inner key is the starting tile index passed at registration.
        /// </summary>
        private static Dictionary<int, Dictionary<int, IPathfindingCardCharacterTile>> _characterTiles;

        private static Dictionary<int, IPathfindingCard> _pathfindingCardMap;

        /// <summary>
        /// Starts as, and is reset to, NullPathfindingRoom.Instance rather than null.
        /// </summary>
        private static IPathfindingRoom _currentRoom;

        static PathfindingRegistry()
        {
            CharacterTileRegistered = new S8Event<IPathfindingCardCharacterTile>();
            TargetTileRegistered = new S8Event<IPathfindingCardTargetTile>();

            _currentRoom = NullPathfindingRoom.Instance;

            _pathfindingCardTileMap = new Dictionary<string, IPathfindingCardTile>();
            _pathfindingCardMap = new Dictionary<int, IPathfindingCard>();

            _targetTiles = new Dictionary<int, Dictionary<int, IPathfindingCardTargetTile>>();
            _characterTiles = new Dictionary<int, Dictionary<int, IPathfindingCardCharacterTile>>();
        }

        /// <summary>
        /// The tile is stored in both maps before the event fires, so handlers can already look it
        /// up.
        /// </summary>
        public static void RegisterCharacterTile(IPathfindingCardCharacterTile characterTile, int startingTileIndex)
        {
            RegisterCardTile(characterTile.PathfindingCardTile);
            RegisterCharacterTilePosition(characterTile, startingTileIndex);

            CharacterTileRegistered.Invoke(characterTile);
        }

        /// <summary>
        /// Looks up the entry by PathfindingCardTile.TileIndex, returns early when none exists, and
        /// raises no event.
        /// </summary>
        public static void UnregisterCharacterTile(IPathfindingCardCharacterTile characterTile)
        {
            int cardIndex = characterTile.PathfindingCardTile.CardIndex;
            int tileIndex = characterTile.PathfindingCardTile.TileIndex;
            if (!HasCharacterTile(cardIndex, tileIndex))
            {
                return;
            }

            UnregisterCardTile(characterTile.PathfindingCardTile);
            // Only the inner entry is removed; the card's dictionary remains, so GetCharacterTiles
            // then yields fewer or no tiles.
            _characterTiles[cardIndex].Remove(tileIndex);
        }

        /// <summary>
        /// Creates the card's inner dictionary the first time a character is registered on that
        /// card.
        /// </summary>
        private static void RegisterCharacterTilePosition(IPathfindingCardCharacterTile characterTile, int tileIndex)
        {
            int cardIndex = characterTile.PathfindingCardTile.CardIndex;

            if (!_characterTiles.ContainsKey(cardIndex))
            {
                _characterTiles[cardIndex] = new Dictionary<int, IPathfindingCardCharacterTile>();
            }

            _characterTiles[cardIndex][tileIndex] = characterTile;
        }

        public static void RegisterTargetTile(IPathfindingCardTargetTile targetTile)
        {
            RegisterCardTile(targetTile.PathfindingCardTile);

            int cardIndex = targetTile.PathfindingCardTile.CardIndex;
            int tileIndex = targetTile.PathfindingCardTile.TileIndex;

            if (!_targetTiles.ContainsKey(cardIndex))
            {
                _targetTiles[cardIndex] = new Dictionary<int, IPathfindingCardTargetTile>();
            }

            _targetTiles[cardIndex][tileIndex] = targetTile;

            TargetTileRegistered.Invoke(targetTile);
        }

        /// <summary>
        /// Does nothing for a tile that is not registered.
        /// </summary>
        public static void UnregisterTargetTile(IPathfindingCardTargetTile targetTile)
        {
            int cardIndex = targetTile.PathfindingCardTile.CardIndex;
            int tileIndex = targetTile.PathfindingCardTile.TileIndex;
            if (!HasTargetTile(cardIndex, tileIndex))
            {
                return;
            }

            UnregisterCardTile(targetTile.PathfindingCardTile);
            _targetTiles[cardIndex].Remove(tileIndex);
        }

        /// <summary>
        /// An unknown card or tile gives the shared null-object target instead of null.
        /// </summary>
        public static IPathfindingCardTargetTile GetTargetTile(int cardIndex, int tileIndex)
        {
            if (!HasTargetTile(cardIndex, tileIndex))
            {
                return NullPathfindingCardTargetTile.Instance;
            }
            return _targetTiles[cardIndex][tileIndex];
        }

        /// <summary>
        /// Returns the live Values view of the card's dictionary, so registering or removing tiles
        /// on that card while a caller enumerates it makes the enumeration throw.
        /// </summary>
        public static IEnumerable<IPathfindingCardTargetTile> GetTargetTiles(int cardIndex)
        {
            if (!_targetTiles.ContainsKey(cardIndex))
            {
                // An unknown card gives an empty array, so callers can enumerate without a check.
                return new IPathfindingCardTargetTile[0];
            }
            return _targetTiles[cardIndex].Values;
        }

        public static IPathfindingCardCharacterTile GetCharacterTile(int cardIndex, int tileIndex)
        {
            if (!HasCharacterTile(cardIndex, tileIndex))
            {
                return NullPathfindingCardCharacterTile.Instance;
            }
            return _characterTiles[cardIndex][tileIndex];
        }

        public static IEnumerable<IPathfindingCardCharacterTile> GetCharacterTiles(int cardIndex)
        {
            if (!_characterTiles.ContainsKey(cardIndex))
            {
                return new IPathfindingCardCharacterTile[0];
            }
            return _characterTiles[cardIndex].Values;
        }

        /// <summary>
        /// Both the card level and the tile level must exist.
        /// </summary>
        public static bool HasCharacterTile(int cardIndex, int tileIndex)
        {
            if (!_characterTiles.ContainsKey(cardIndex))
            {
                return false;
            }
            if (!_characterTiles[cardIndex].ContainsKey(tileIndex))
            {
                return false;
            }
            return true;
        }

        public static bool HasTargetTile(int cardIndex, int tileIndex)
        {
            if (!_targetTiles.ContainsKey(cardIndex))
            {
                return false;
            }
            if (!_targetTiles[cardIndex].ContainsKey(tileIndex))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Covers character and target tiles alike; a missing key gives the null-object card tile.
        /// </summary>
        public static IPathfindingCardTile GetCardTile(int cardIndex, int tileIndex)
        {
            string key = MathUtils.GetKey(cardIndex, tileIndex);
            if (!_pathfindingCardTileMap.ContainsKey(key))
            {
                return NullPathfindingCardTile.Instance;
            }

            return _pathfindingCardTileMap[key];
        }

        public static bool HasCardTile(int cardIndex, int tileIndex)
        {
            string key = MathUtils.GetKey(cardIndex, tileIndex);
            return _pathfindingCardTileMap.ContainsKey(key);
        }

        /// <summary>
        /// A card registered again under the same index replaces the earlier one.
        /// </summary>
        public static void RegisterCard(IPathfindingCard pathfindingCard)
        {
            _pathfindingCardMap[pathfindingCard.CardIndex] = pathfindingCard;
        }

        public static void RegisterRoom(IPathfindingRoom pathfindingRoom)
        {
            _currentRoom = pathfindingRoom;
        }

        public static IPathfindingRoom GetCurrentPathfindingRoom()
        {
            return _currentRoom;
        }

        /// <summary>
        /// Event subscriptions are not touched here.
        /// </summary>
        public static void ClearRegisteredData()
        {
            _pathfindingCardTileMap.Clear();
            _pathfindingCardMap.Clear();
            _targetTiles.Clear();
            _characterTiles.Clear();
            _currentRoom = NullPathfindingRoom.Instance;
        }

        private static void RegisterCardTile(IPathfindingCardTile cardTile)
        {
            string key = GetKeyForTile(cardTile);
            _pathfindingCardTileMap[key] = cardTile;
        }

        /// <summary>
        /// Tolerates tiles that were never registered.
        /// </summary>
        private static void UnregisterCardTile(IPathfindingCardTile cardTile)
        {
            string key = GetKeyForTile(cardTile);
            if (!_pathfindingCardTileMap.ContainsKey(key))
            {
                return;
            }
            _pathfindingCardTileMap.Remove(key);
        }

        private static string GetKeyForTile(IPathfindingCardTile cardTile)
        {
            return MathUtils.GetKey(cardTile.CardIndex, cardTile.TileIndex);
        }
    }
}
