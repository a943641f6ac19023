/*
 * Gets a row index and whether that row is now selected.
 */
namespace Belsavel.Game.Social
{
	public interface ISocialCollectionViewControllerDelegate
	{
		void HandleRowSelected (int index, bool selected);
	}
}
