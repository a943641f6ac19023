/*
 * Offers the same existence check as IPathfindingManager by room id, with loading named
 * LoadByRoomId.
 */
namespace Belsavel.Game.Pathfinding
{
	public interface IPathfindingRoomList
	{
		IPathfindingRoom LoadByRoomId (int roomId);
		bool HasPathfindingRoomData (int roomId);
	}
}
