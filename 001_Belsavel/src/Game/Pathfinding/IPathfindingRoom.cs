/*
 * Pathfinding room: movement and background flags, a tutorial id, asset data, and cards loaded by
 * index.
 */
namespace Belsavel.Game.Pathfinding
{
	public interface IPathfindingRoom
	{
		bool CanCharacterContinueMoving { get; }
		bool UseUniqueBackgroundForConnectedTiles { get; }
		int TutorialId { get; }
		IPathfindingCard LoadCardByIndex (int cardIndex);
		IPathfindingRoomAssetData AssetData { get; }
	}
}
