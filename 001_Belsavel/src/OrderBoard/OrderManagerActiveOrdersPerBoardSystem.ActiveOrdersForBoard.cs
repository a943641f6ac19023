/*
 * Adds a pass-through to OrderManagerActiveOrdersPerBoardSystem that gets or creates a board's
 * ActiveOrders from the _activeOrdersPerBoard it holds.
 */
using Belsavel.OrderEntityComponentSystem;

namespace Belsavel.OrderBoard
{
	public partial class OrderManagerActiveOrdersPerBoardSystem<TOrder, TActiveOrdersPerBoard>
	{
		public ActiveOrders<TOrder> GetOrCreateActiveOrdersForBoardId(int boardId)
		{
			return _activeOrdersPerBoard.GetOrCreateActiveOrdersForBoardId(boardId);
		}
	}
}
