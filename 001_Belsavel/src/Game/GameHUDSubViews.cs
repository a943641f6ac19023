namespace Belsavel.Game {
    using S8.Audio;
    using S8.Core;
    using S8.Logging;
    using S8.Service;
    using S8.UI;
    using Belsavel.Banners;
    using UnityEngine;
    using UnityEngine.Assertions;
    using Belsavel.Core;

    /// <summary>
    /// Holds the HUD subviews handed to the game HUD.
    /// </summary>
    public struct GameHUDSubViews {
        public ScratcherHUDView scratcherHUDView;
    }
}
