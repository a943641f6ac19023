/*
 * Callbacks for a wall tile swap and for wall decorations added or removed.
 */
namespace Belsavel.CellBoard {

public interface IWallListener {
	void WallTileSwitched (WallBlock oldBlock, WallBlock newBlock);
	void WallDecoAdded (IEditableGridItem deco);
	void WallDecoRemoved (IEditableGridItem deco);
}

}
