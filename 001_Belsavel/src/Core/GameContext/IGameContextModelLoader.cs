/*
 * Loads models into a game context controller and cleans them up.
 */
namespace Belsavel.Core.GameContext {

public interface IGameContextModelLoader {
	void LoadModels (GameContextController gameContextController);
	void CleanUpModels();
}

}
