/*
 * Arguments for GameHUDView.Configure: the button-press delegate and the data source it reads.
 */
namespace Belsavel.Game
{
	public class GameHUDViewConfig
	{
		public IGameHUDViewDelegate gameHUDViewDelegate;
		public IGameHUDViewDatasource gameHUDViewDatasource;
	}
}
