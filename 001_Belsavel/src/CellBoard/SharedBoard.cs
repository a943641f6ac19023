using Belsavel.Core;

namespace Belsavel.CellBoard
{
	/// <summary>
	/// The board the player is on.
	/// </summary>
	public class SharedBoard : GameContextModel<BoardMessage, SharedBoard>
	{
		public int BoardId
		{
			get { return Data.boardId; }
		}
	}
}
