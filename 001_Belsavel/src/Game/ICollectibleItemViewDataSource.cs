namespace Belsavel.Game {
    using S8; 
    using S8.UI;
    using UnityEngine;
    using Belsavel.Crosspromo.Service;
    using Belsavel.Crosspromo.Data;

    /// <summary>
    /// Image and bingo state of one collectible item.
    /// </summary>
    public interface ICollectibleItemViewDataSource {
        string CollectibleImageName { get; }
        bool IsBingoed { get;  }
    }

}
