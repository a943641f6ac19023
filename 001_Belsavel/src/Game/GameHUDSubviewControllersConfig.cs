/*
 * Bundles the in-game HUD presenters and configurables that
 * GameHUDViewController.AttachSubviewControllers reads. ballTrainViewConfigurable is called there
 * without a null check, so it must be set.
 */
using System;
using Belsavel.Core;

namespace Belsavel.Game {
    public class GameHUDSubviewControllersConfig {

        public IHUDSubviewPresenter ballTrainViewPresenter;
        public IHUDSubviewPresenter ballCalledTableViewPresenter;
        public IHUDSubviewPresenter simulatedPlayersViewController;
        public IHUDSubviewPresenter wheelViewController;

        public IConfigurable<BallTrainView> ballTrainViewConfigurable;
        /// <summary>
        /// Receives the controller's OpenSimulatedPlayers method each time the ball-called table is
        /// shown.
        /// </summary>
        public IConfigurable<Action> ballCalledTableViewConfigurable;
    }
}
