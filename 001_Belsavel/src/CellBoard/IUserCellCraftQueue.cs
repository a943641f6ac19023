/*
 * Extends the user craft queue with a settable unsigned 64-bit cell id.
 */
using Belsavel.CraftQueue;

namespace Belsavel.CellBoard {
public interface IUserCellCraftQueue : IUserCraftQueue {
	ulong CellId { get; set; }
}

}
