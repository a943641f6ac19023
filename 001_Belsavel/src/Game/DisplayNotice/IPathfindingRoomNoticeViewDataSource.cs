/*
 * Read-only strings for a pathfinding room notice: header, subheader, background, guide and center
 * images, banner text and button text.
 */
namespace Belsavel.Game.DisplayNotice
{
	public interface IPathfindingRoomNoticeViewDataSource
	{
		string HeaderLabel { get; }
		string SubHeaderLabel { get; }
		string Background { get; }
		string GuideImage { get; }
		string CenterImage { get; }
		string BannerText { get; }
		string ButtonText { get; }
	}
}
