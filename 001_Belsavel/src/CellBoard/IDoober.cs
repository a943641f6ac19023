/*
 * A collectible board object linked to its controller, with visibility, highlighting, collection
 * and container refresh.
 */
using UnityEngine;

namespace Belsavel.CellBoard {

public interface IDoober {
	IDooberController Controller { get; set; }
	bool IsVisible { get; set; }
	bool IsHighlighted { get; set; }
	void Cleanup();
	void Collect();
	void RefreshContainer (Transform container);
}

}
