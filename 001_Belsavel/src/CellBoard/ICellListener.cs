/*
 * Callbacks a board listener gets before and after a cell moves between two transforms, plus add,
 * store, sell and remove requests; all except removal return a success flag.
 */
namespace Belsavel.CellBoard {

public interface ICellListener {
	void CellWillMoveToPosition (Cell cell, Core.TransformData fromTransform, Core.TransformData toTransform);
	void CellDidMoveToPosition (Cell cell, Core.TransformData fromTransform, Core.TransformData toTransform);
	bool StoreCell (Cell cell);
	void RemoveCell (Cell cell);
	bool SellCell (Cell cell);
	bool AddCell (Cell cell);
	bool SellCellFromStorage (Cell cell);
}

}
