/*
 * Hook that substitutes the room's pathfinding tutorial id when the room has pathfinding data and
 * a positive TutorialId; otherwise the base value passes through unchanged.
 */
using Belsavel.Core;
using Belsavel.Game;

namespace Belsavel.Game.Pathfinding
{
    public class PathfindingIntroTutorialIdHook : IHook<IRoom, int>
    {
        public PathfindingIntroTutorialIdHook()
        {

        }

        #region IHook

        public int GetValue(IRoom target, int baseValue)
        {
            IPathfindingManager pathfindingManager = PathfindingManagerFactory.GetManager();
            IPathfindingRoom pathfindingRoom = pathfindingManager.LoadPathfindingRoomByRoomId(target.RoomId);

            // Loading runs before this check, even for rooms without pathfinding data.
            if (!pathfindingManager.HasPathfindingRoomData(target.RoomId))
            {
                return baseValue;
            }

            if (pathfindingRoom.TutorialId <= 0)
            {
                return baseValue;
            }

            return pathfindingRoom.TutorialId;
        }
        #endregion
    }
}
