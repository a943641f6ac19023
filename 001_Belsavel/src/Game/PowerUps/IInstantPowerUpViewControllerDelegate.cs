using System;

namespace Belsavel.Game.PowerUps
{
	// make events since they all may be needed and properties only allow for one handler
	public interface IInstantPowerUpViewControllerDelegate
	{
		/// <summary>
		/// Several listeners may each need these, which is why they are events and not properties.
		/// </summary>
		event Action ActivePowerUpUpdated;
		event Action PowerUpOnCooldown;
		event Action PowerUpCooldownComplete;
		event Action MeterChargeUpdated;
		event Action MeterChargeLevelGained;
		event Action PowerUpInventoryChanged;
		event Action GameStateChanged;

		/// <summary>
		/// The controller handles the press and reports changes through the events above.
		/// </summary>
		void HandleInstantPowerUpButtonPressed ();
	}
}
