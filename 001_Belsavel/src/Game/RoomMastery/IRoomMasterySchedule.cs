/*
 * Returns the int-to-int Schedule that applies to a given room id.
 */
using Belsavel.Core;

namespace Belsavel.Game.RoomMastery
{
	public interface IRoomMasterySchedule
	{
		Schedule<int, int> GetRoomMasterySchedule (int roomId);
	}
}
