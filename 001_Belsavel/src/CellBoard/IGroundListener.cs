/*
 * Callbacks for when a ground block is stored or its tile is switched.
 */
namespace Belsavel.CellBoard {

public interface IGroundListener {
	void StoredGroundBlock (GroundBlock block);
	void GroundTileSwitched (GroundBlock block);
}

}
