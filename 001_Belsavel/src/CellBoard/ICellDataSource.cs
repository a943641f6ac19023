/*
 * Answers placement questions about a cell against its model: validity, bounds, purchase state,
 * model-space position and distance to center.
 */
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.CellBoard {

public interface ICellDataSource {
	bool ShouldCellsClampOnModel { get; }
	bool IsCellPlacementValid (Cell cell);
	bool IsCellInsideModelBoundaries (Cell cell);
	bool IsAlreadyPurchasedCell (Cell cell);
	Vector3 GetCellPositionInModelSpace(Cell cell);
	float GetCellDistanceToCenter(Cell cell);
	/// <summary>
	/// Spatial helpers for neighbors, occupied positions and free positions near a cell.
	/// </summary>
	Cell[] GetCellsAdjacentToCell (Cell cell);
	Vector3[] GetPositionsOccupiedByCell (Cell cell);
	Vector3[] GetPositionsOccupiedByCellModel (Cell cell);
	Vector3[] GetFreePositionsAdjacentToCell (Cell cell, int layer);
	/// <summary>
	/// Nullable, so a result with no free position can be expressed.
	/// </summary>
	Vector3? GetNearestFreePositionFromCell (Cell cell);
}

}
