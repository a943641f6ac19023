/*
 * Returns the configuration for the game HUD subview controllers.
 */
namespace Belsavel.Game {

    public interface IGameHUDSubviewControllerDataProvider {
        GameHUDSubviewControllersConfig GetGameHUDSubviewControllersConfig();
    }
}
