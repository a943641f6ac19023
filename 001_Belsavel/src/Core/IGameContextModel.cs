/*
 * A model that is initialized with the game context controller.
 */
namespace Belsavel.Core {

public interface IGameContextModel {
	void InitGameContextModel (IGameContextController gcController);
}

}
