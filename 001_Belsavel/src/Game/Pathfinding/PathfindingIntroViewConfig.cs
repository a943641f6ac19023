/*
 * Three strings that configure the pathfinding intro view: title, body text and image name.
 */
namespace Belsavel.Game.Pathfinding
{
	public struct PathfindingIntroViewConfig
	{
		public string title;
		public string bodyText;
		public string imageName;
	}
}
