/*
 * A slotted placement grid, set up from a bounding rectangle and a list of valid sub-rectangles
 * and able to grow by another rectangle.
 */
using UnityEngine;
using Belsavel.Core;
using System.Collections.Generic;

namespace Belsavel.CellBoard {

public interface IGrid {
	float SlotSize { get; }
	void SetParent (Transform parent);
	void SetupWithBoundingRects (IntRect boundingRect, List<IntRect> validRects);
	void ExpandWithBoundingRect (IntRect rect);
	/// <summary>
	/// Objects are reported on placement and removal; the grid maps each object to a position and
	/// its occupied slots.
	/// </summary>
	void ObjectPlacedOnGrid (IGridObject gridObject);
	void ObjectRemovedFromGrid (IGridObject gridObject);
	Vector3 GetObjectPositionInGrid (IGridObject gridObject);
	List<IGridSlot> GetSlotsOccupiedByObject (IGridObject gridObject);
	IGridSlot GetSlotAtPosition (IntVector2 position);
}

}
