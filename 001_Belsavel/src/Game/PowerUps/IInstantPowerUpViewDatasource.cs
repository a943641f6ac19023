/*
 * Display state for the instant power-up view: enabled and visible flags, the cannot-afford
 * container, a purchase flag, and the cost text and image.
 */
namespace Belsavel.Game.PowerUps
{
	public interface IInstantPowerUpViewDatasource
	{
		bool IsPowerUpButtonEnabled { get; }
		bool IsInstantPowerUpButtonVisible { get; }
		bool IsInstantPowerUpCannotAffordContainerVisible { get; }
		bool CanPurchaseInstantPowerUp { get; }
		string PowerUpCostText { get; }
		string PowerUpCostImage { get; }
	}
}
