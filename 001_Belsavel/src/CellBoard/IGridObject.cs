/*
 * Grid footprint of an object: integer position, size and rotation.
 */
using Belsavel.Core;

namespace Belsavel.CellBoard {
public interface IGridObject {
	IntVector2 GridPosition { get; }
	IntVector2 Size { get; }
	int GridRotation { get; }
}

}
