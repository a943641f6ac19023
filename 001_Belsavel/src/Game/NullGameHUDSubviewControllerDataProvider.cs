/*
 * Null-object provider: it returns an empty config, so every HUD presenter and configurable is
 * null.
 */
namespace Belsavel.Game {
    public class NullGameHUDSubviewControllerDataProvider : IGameHUDSubviewControllerDataProvider {
        public GameHUDSubviewControllersConfig GetGameHUDSubviewControllersConfig() {
            return new GameHUDSubviewControllersConfig();
        }
    }
}
