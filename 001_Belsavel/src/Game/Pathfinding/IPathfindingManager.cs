/*
 * Loads a pathfinding room by room id, and checks whether data exists for that id.
 */
namespace Belsavel.Game.Pathfinding
{
	public interface IPathfindingManager
	{
		IPathfindingRoom LoadPathfindingRoomByRoomId (int roomId);
		bool HasPathfindingRoomData (int roomId);
	}
}
