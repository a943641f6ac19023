/*
 * Button callbacks from the collectibles view: close, play theme, and moving to the previous or
 * next collectible.
 */
namespace Belsavel.Game {
	using Belsavel.Core;
    using Belsavel.Shop;


	public interface ICollectiblesViewDelegate {
        void OnCloseButtonPressed();
        void OnPlayThemeButtonPressed();
        void OnPreviousCollectibleButtonPressed();
        void OnNextCollectibleButtonPressed();
	}
}
