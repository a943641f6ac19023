/*
 * Reads a user's mastery amount for a room id, and adds to it.
 */
namespace Belsavel.Game.RoomMastery
{
	public interface IUserRoomMasteryMap
	{
		int GetUserMasteryAmount (int roomId);
		void AddUserMasteryAmount (int roomId, int amount);
	}
}
