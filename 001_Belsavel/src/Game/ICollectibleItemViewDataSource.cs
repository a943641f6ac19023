/*
 * Gives the image name and bingoed state for one collectible item view.
 */
namespace Belsavel.Game {
    using UnityEngine;

    public interface ICollectibleItemViewDataSource {
        string CollectibleImageName { get; }
        bool IsBingoed { get;  }
    }

}
