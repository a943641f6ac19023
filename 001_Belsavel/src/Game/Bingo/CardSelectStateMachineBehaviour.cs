/*
 * Switches the bingo HUD into card selection on state entry and back out on exit or destruction.
 */
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.Pathfinding;
using Belsavel.UI;


namespace Belsavel.Game.Bingo
{
	public class CardSelectStateMachineBehaviour : AppStateMachineBehaviour, IBingoRoomState
	{
		public IBingoRoomStateDataSource DataSource { get; set; }
		
		public IBingoRoomStateDelegate Delegate { get; set; }
		
		protected override void HandleStateEntered()
		{
			DataSource.BingoGameHUD.GoToCardSelection();
		}

		protected override void HandleStateExitedOrDestroyed()
		{
			// Exit also runs on destruction, when either may be null; the HUD is then left
			// untouched.
			if (DataSource == null || DataSource.BingoGameHUD == null)
			{
				return;
			}
			
			DataSource.BingoGameHUD.LeaveCardSelection();
		}
	}
}
