/*
 * Groups game HUD subview references, of which the scratcher HUD view is the only field.
 */
namespace Belsavel.Game {
    using UnityEngine;
    using UnityEngine.Assertions;
    using Belsavel.Core;

    public struct GameHUDSubViews {
        public ScratcherHUDView scratcherHUDView;
    }
}
