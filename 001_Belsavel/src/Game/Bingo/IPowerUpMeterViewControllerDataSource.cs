/*
 * Supplies the power-up meter controller with charge level and ratio, cooldown state, available
 * amount, the active power-up, game state, the charge ratio at any level, and the in-game package
 * with whether it can be bought.
 */
using Belsavel.Game.PowerUps;

namespace Belsavel.Game.Bingo {
	public interface IPowerUpMeterViewControllerDataSource {
		int PowerUpChargeLevel { get; }
		float MeterChargeRatio { get; }
        bool IsPowerUpOnCooldown {get;}
        float PowerUpCooldownTimeRemaining {get;}
        float PowerUpCooldownPercentageRemaining { get; }
        int AvailablePowerUpAmount { get; }
		IBingoPowerUp ActivePowerUp { get; }
		bool HasActivePowerUp { get; }
		bool IsActive { get; }
		bool GameStopped { get; }
		float GetMeterChargeRatioAtLevel(int level);
		IPowerUpPackage InGamePowerUpPackage { get; }
		bool CanUserPurchasePowerUpPackage { get; }
	}
}
