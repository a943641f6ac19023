/*
 * Visual layer for a grid of slots, sized by SetDimension and addressed by x and y for validity,
 * highlighting and world position.
 */
using UnityEngine;

namespace Belsavel.CellBoard {
public interface IGridSlotView {
	bool IsEmpty();
	void SetValid (bool valid, int x, int y);
	void HighlightSlot (Color color, int x, int y);
	void UnhighlightSlot (int x, int y);
	Vector3 SlotTransformPosition (int x, int y);
	void SetDimension (int dimX, int dimY);
	void ClearSlots();
}

}
