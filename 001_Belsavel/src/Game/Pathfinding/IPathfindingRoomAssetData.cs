/*
 * Asset names for a pathfinding room: the connected image prefix, a unique background and the
 * prefab used when a target is reached.
 */
namespace Belsavel.Game.Pathfinding
{
	public interface IPathfindingRoomAssetData
	{	
		string ConnectedImagePrefix { get; }
		string UniqueBackgroundImage { get; }
		string CharacterReachedTargetPrefabName { get; }
	}
}
