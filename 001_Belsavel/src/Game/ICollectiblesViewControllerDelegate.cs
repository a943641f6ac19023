namespace Belsavel.Game {
	using Belsavel.Core;
    using S8.UI;
    using S8.Audio;
	using Belsavel.Shop;
	using Belsavel.UI;

	/// <summary>
	/// Handles the play theme action from the collectibles screen.
	/// </summary>
	public interface ICollectiblesViewControllerDelegate {
		void OnPlayThemePressed();
	}
}
