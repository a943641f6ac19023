/*
 * Single button handler, with the same signature as the method in
 * IInstantPowerUpViewControllerDelegate.
 */
namespace Belsavel.Game.PowerUps
{
	public interface IInstantPowerUpViewDelegate
	{
		void HandleInstantPowerUpButtonPressed ();
	}
}
