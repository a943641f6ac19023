/*
 * One user's collection state for a single room, with ownership read and set by collectible id.
 */
namespace Belsavel.Game.Collectibles
{
	public interface IUserRoomCollection
	{
		int RoomId { get; }
		int NumCollectiblesOwned { get; }
		bool IsComplete { get; }
		float CompletionProgress ();
		bool IsCollectibleOwned (int collectibleId);
		bool SetCollectibleOwned (int collectibleId);
	}
}
