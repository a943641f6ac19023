/*
 * Bundles the presenters and configurables for the pre-game HUD subviews, which
 * GameHUDViewController.AttachPreGameSubviewControllers copies into its fields. Any presenter or
 * configurable left null is skipped when the controller presents.
 */
using Belsavel.Core;

namespace Belsavel.Game {
    public class GameHUDPreGameSubviewControllersConfig {
        public IHUDSubviewPresenter powerUpMeterViewPresenter;
        public IHUDSubviewPresenter cardSelectViewPresenter;
        public IHUDSubviewPresenter winPatternCycleViewPresenter;
        public IHUDSubviewPresenter scratcherHUDViewPresenter;
        public IHUDSubviewPresenter highStakesInfoHUDViewPresenter;
        public IConfigurable<ScratcherHUDView> scratcherHUDViewConfigurable;
        public IConfigurable<WinPatternCycleViewControllerConfig> winPatternCycleViewConfigurable;
    }
}
