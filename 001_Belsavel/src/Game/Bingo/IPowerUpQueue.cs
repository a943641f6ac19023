/*
 * Tracks the active power-up and available amount, taking disabled ids and notifications for use,
 * inventory change and game end.
 */
namespace Belsavel.Game.Bingo {
	public interface IPowerUpQueue {
		IBingoPowerUp ActivePowerUp { get; }
		int AvailablePowerUpAmount { get; }
		void SetDisabledPowerUps(int[] disabledPowerUps);
		void HandlePowerUpUsed();
		void HandlePowerUpInventoryChanged();
        void HandleGameEnded();
	}
}
