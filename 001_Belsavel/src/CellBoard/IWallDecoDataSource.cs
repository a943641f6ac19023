/*
 * Wall lookups by world position, grid position or separate x and y, each with a rotation.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.CellBoard {

public interface IWallDecoDataSource {
	WallBlock GetWallWithCoordinates (Vector3 pos, Quaternion rot);
	WallBlock GetWallWithCoordinates (IntVector2 gridPosition, Quaternion rot);
	WallBlock GetWallWithCoordinates (float x, float y, Quaternion rot);
	/// <summary>
	/// Also offers a projected lookup and a placement check for wall decorations given as grid
	/// objects.
	/// </summary>
	WallBlock GetProjectedWallWithCoordinates (Vector3 pos, Quaternion rot);
	bool IsWallDecoPlacementValid (IGridObject gridObject);
}

}
