/*
 * Receives auto-daub choices: a chosen count, an unaffordable count, or going back.
 */
namespace Belsavel.Game.Bingo {
	public interface IAutoDaubControllerDelegate {		
		void SetAutoDaubCount(int count);
		void HandleUserCantAffordAutoDaubCount(int count);
		void GoBack();
	}
}
