/*
 * A collectible tied to a room and tile index, with normal and silhouette icons.
 */
namespace Belsavel.Game.Collectibles {
	public interface ICollectible {
		int RoomId { get; }
		int CollectibleId { get; }
		int TileIndex { get; }
		string Icon { get; }
		string SilhouetteIcon { get; }
	}
}
