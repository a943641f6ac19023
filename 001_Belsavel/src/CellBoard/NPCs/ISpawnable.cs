/*
 * A spawned entity with visibility bounds that can be reset, checked before despawning, despawned
 * or destroyed.
 */
using UnityEngine;

namespace Belsavel.CellBoard.NPCs {

public interface ISpawnable {
	Bounds VisibilityBounds { get; }
	bool ShouldReset();
	bool CanDespawn();
	void Despawn();
	void Destroy();
}

}
