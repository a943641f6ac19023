/*
 * Data for the free power-up notice: header text, a background URL and the time left as a long.
 */
namespace Belsavel.Game.DisplayNotice
{
	public interface IFreePowerUpNoticeViewDataSource
	{
		string HeaderLabel { get; }
		string BackgroundURL { get; }
		long TimeLeft { get; }
	}
}
