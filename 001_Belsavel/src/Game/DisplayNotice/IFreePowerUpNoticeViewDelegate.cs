/*
 * Single play callback for the free power-up notice view.
 */
namespace Belsavel.Game.DisplayNotice
{
	public interface IFreePowerUpNoticeViewDelegate 
	{
		void OnPlayTapped();
	}
}
