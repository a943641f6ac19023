/*
 * Per-room mastery queries: the level, progress needed for the next level, progress within the
 * current level, and total progress.
 */
namespace Belsavel.Game.RoomMastery
{
	public interface IRoomMasteryManager
	{
		int GetMasteryLevel (int roomId);
		int GetProgressNeededForNextMasteryLevel (int roomId);
		int GetProgressInCurrentMasteryLevel (int roomId);
		int GetTotalProgress (int roomId);
	}
}
