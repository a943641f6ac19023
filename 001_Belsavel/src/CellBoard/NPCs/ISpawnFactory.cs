/*
 * A factory that spawns an entity at a position and hands it to a handler, and later despawns or
 * destroys it.
 */
using UnityEngine;

namespace Belsavel.CellBoard.NPCs {

public interface ISpawnFactory<T> where T : ISpawnable {
	void Spawn (Vector3 position, ISpawnHandler<T> handler);
	void Despawn (T entity);
	void DestroySpawn (T entity);
}

}
