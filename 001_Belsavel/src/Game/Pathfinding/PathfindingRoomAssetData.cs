/*
 * Gives a read-only view of a room's asset message: the connected image prefix, the unique
 * background image and the prefab name used when a character reaches a target. Each value is read
 * from the message on every access.
 */
using UnityEngine;

namespace Belsavel.Game.Pathfinding {
    public class PathfindingRoomAssetData : IPathfindingRoomAssetData {
        private PathfindingRoomAssetDataMessage _message;
        public PathfindingRoomAssetData(PathfindingRoomAssetDataMessage message) {
            _message = message;
        }

        public string ConnectedImagePrefix {
            get {
                return _message.connectedImagePrefix;
            }
        }

        public string UniqueBackgroundImage {
            get { return _message.uniqueBackgroundImage; }
        }

        public string CharacterReachedTargetPrefabName {
            get { return _message.characterReachedTargetPrefabName; }
        }
    }
}
