/*
 * A room's asset names: the connected-image prefix, a background image and a reached-target
 * prefab.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Pathfinding
{
	public class PathfindingRoomAssetDataMessage : ProtobufMessage
	{
		public string connectedImagePrefix;
		public string uniqueBackgroundImage;
		public string characterReachedTargetPrefabName;
	}
}
