/*
 * Callback for the play theme action from the collectibles controller.
 */
namespace Belsavel.Game {
	using Belsavel.Core;
	using Belsavel.Shop;
	using Belsavel.UI;

	public interface ICollectiblesViewControllerDelegate {
		void OnPlayThemePressed();
	}
}
