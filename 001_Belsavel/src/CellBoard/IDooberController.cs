/*
 * Tracks doobers, collects a given one or the next, clears them and refreshes their container.
 */
using UnityEngine;

namespace Belsavel.CellBoard {

public interface IDooberController {
	void Add (IDoober doober);
	void RemoveAll();
	void Collect (IDoober doober);
	void CollectNext();
	void RefreshContainer (Transform container);
	void Cleanup();
}

}
