/*
 * One grid slot that may hold an object, reports validity and world position, and can be
 * highlighted.
 */
using UnityEngine;


namespace Belsavel.CellBoard {
public interface IGridSlot {
	bool ContainsObject { get; }
	bool IsValid { get; }
	Vector3 TransformPosition { get; }
	IGridObject ObjectInSlot { get; set; }

	void Highlight (Color color);
	void Unhighlight();
}

}
