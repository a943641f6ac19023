namespace Belsavel.Game {
    using S8.UI;
    using UnityEngine;

    /// <summary>
    /// True when more than one ball is released at a time.
    /// </summary>
    public interface IBallTrainViewDataSource {
		bool IsMultipleBallRelease { get; }
    }
}
