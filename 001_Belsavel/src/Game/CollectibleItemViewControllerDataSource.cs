namespace Belsavel.Game {
    using S8.UI;
    using S8;
    using S8.Core;
    using S8.Service;
    using Belsavel.Crosspromo.Service;
    using Belsavel.Game.Collectibles;
    using UnityEngine;
	using Belsavel.Game.Tournament;

    /// <summary>
    /// Returns the collectible item view shown at a given index.
    /// </summary>
    public interface CollectibleItemViewControllerDataSource {
        CollectibleItemView GetItemViewAtIndex(int index);
    }

}
