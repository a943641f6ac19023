/*
 * Supplies the power-up meter view with display-ready state: charge level and slider ratio,
 * frozen-meter and cooldown status, the active thumbnail, the available amount as a string, and
 * package and inventory flags. Per-level queries say whether the button and meter are active and
 * what charge ratio a level reaches.
 */
using Belsavel.Game.PowerUps;

namespace Belsavel.Game.Bingo {
	public interface IPowerUpMeterViewDataSource {
		int PowerUpChargeLevel { get; }
		float PowerUpChargeSliderRatio { get; }
		bool IsFrozenChargeMeterActive { get; }
		float CooldownTimeRemaining { get; }
		float CooldownPercentageRemaining { get; }
		bool IsPowerUpOnCooldown { get; }
		string ActivePowerUpThumbnail { get; }
		string AvailablePowerUpAmountString { get; }
		IPowerUpPackage InGamePowerUpPackage { get; }
		bool HasPowerUpInventory { get; }
		bool CanUserPurchasePowerUpPackage { get; }

		bool IsInteractionEnabled { get; }
		bool GameStopped { get; }
		bool IsButtonActiveAtChargeLevel(int chargeLevel);
		bool IsMeterActiveAtLevel(int chargeLevel);
		float GetMeterChargeRatioAtLevel(int chargeLevel);
	}
}
