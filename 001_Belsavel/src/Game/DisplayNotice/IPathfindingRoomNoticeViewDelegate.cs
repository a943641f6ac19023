/*
 * Play callback for the pathfinding room notice, with the same shape as the free power-up notice
 * delegate.
 */
namespace Belsavel.Game.DisplayNotice
{
	public interface IPathfindingRoomNoticeViewDelegate 
	{
		void OnPlayTapped();
	}
}
