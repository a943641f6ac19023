/*
 * State an instant power-up controller reads: the charge level and its maximum, active and
 * cooldown flags, game started and stopped flags, and the cost with a purchase check.
 */
using Belsavel.Currency;

namespace Belsavel.Game.PowerUps
{
	public interface IInstantPowerUpViewControllerDataSource
	{
		int PowerUpChargeLevel { get; }
		int MaxPowerUpChargeLevel { get; }
		bool HasActivePowerUp { get; }
		bool IsPowerUpOnCooldown { get; }
		bool IsActive { get; }

		bool GameStopped { get; }
		bool GameStarted { get; }

		ICurrencyCost InstantPowerUpCost { get; }

		bool CanPurchaseInstantPowerUp ();
	}
}
