/*
 * Receives presses of the power-up button and its buy button.
 */
namespace Belsavel.Game.Bingo {
	public interface IPowerUpMeterViewDelegate {
		void HandlePowerUpButtonPressed();
		void HandlePowerUpBuyButtonPressed();
	}
}
