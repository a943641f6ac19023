/*
 * Keeps a world map view delegate and data source together in one config object.
 */
namespace Belsavel.Game.WorldMap
{
	public class WorldMapViewConfig
	{
		public IWorldMapViewDelegate worldMapViewDelegate;
		public IWorldMapViewDatasource worldMapViewDatasource;
	}
}
