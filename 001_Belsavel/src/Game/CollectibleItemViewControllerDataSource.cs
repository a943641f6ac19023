/*
 * Supplies the collectible item view to show at a given index.
 */
namespace Belsavel.Game {
    using Belsavel.Game.Collectibles;
    using UnityEngine;
	using Belsavel.Game.Tournament;

    public interface CollectibleItemViewControllerDataSource {
        CollectibleItemView GetItemViewAtIndex(int index);
    }

}
