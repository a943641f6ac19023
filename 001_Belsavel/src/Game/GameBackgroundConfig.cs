/*
 * Pairs the data source and the delegate for the game background view.
 */
namespace Belsavel.Game {
    using UnityEngine;
    using UnityEngine.Assertions;

    public struct GameBackgroundConfig {
        public IGameBackgroundViewDataSource viewDataSource;
        public IGameBackgroundDelegate viewDelegate;
    }
}
