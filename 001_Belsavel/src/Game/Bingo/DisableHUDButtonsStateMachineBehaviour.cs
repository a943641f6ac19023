/*
 * Makes the bingo HUD buttons non-interactive for the duration of this state and re-enables them
 * on exit.
 */
using Belsavel.Game;
using Belsavel.Game.Bingo;


namespace Belsavel.Game.Bingo
{
	public class DisableHUDButtonsStateMachineBehaviour : AppStateMachineBehaviour, IBingoRoomState
	{
		public IBingoRoomStateDataSource DataSource { get; set; }
		
		public IBingoRoomStateDelegate Delegate { get; set; }
		
		
		protected override void HandleStateEntered()
		{
			DataSource.BingoGameHUD.AreHUDButtonsInteractable = false;
		}
		
		protected override void HandleStateExitedOrDestroyed()
		{
			// Destruction can reach this with no data source or HUD; in that case the buttons are
			// not restored here.
			if (DataSource == null)
			{
				return;
			}
			
			if (DataSource.BingoGameHUD == null)
			{
				return;
			}
			
			DataSource.BingoGameHUD.AreHUDButtonsInteractable = true;
		}
	}
}
