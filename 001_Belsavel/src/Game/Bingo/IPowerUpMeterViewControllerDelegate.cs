/*
 * Raises events for power-up, cooldown, meter charge, inventory and game-state changes, and
 * accepts the power-up button press.
 */
namespace Belsavel.Game.Bingo {
	public interface IPowerUpMeterViewControllerDelegate {
		event System.Action ActivePowerUpUpdated;
		event System.Action PowerUpOnCooldown;
		event System.Action PowerUpCooldownComplete;
		event System.Action MeterChargeUpdated;
		event System.Action MeterChargeLevelGained;
		event System.Action PowerUpInventoryChanged;
		event System.Action GameStateChanged;
 
		void HandlePowerUpButtonPressed();
	}
}
