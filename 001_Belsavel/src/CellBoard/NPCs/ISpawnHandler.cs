/*
 * Receives spawned entities and is asked whether an entity should be reset.
 */
namespace Belsavel.CellBoard.NPCs {

public interface ISpawnHandler<T> where T : ISpawnable {
	void OnSpawned (T entity);
	bool ShouldReset (T entity);
}

}
