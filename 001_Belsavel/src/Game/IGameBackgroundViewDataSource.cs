/*
 * Gives the background texture name and parent transform for the game background view, plus a
 * callback for when the background has loaded.
 */
namespace Belsavel.Game {
	using Belsavel.Game.Bingo;
	using Belsavel.Game.Collectibles;

    public interface IGameBackgroundDelegate {
        void HandleBackgroundLoaded();
    }

    public interface IGameBackgroundViewDataSource {
        string BackgroundTextureName { get; }
        UnityEngine.Transform ParentTransform { get; }
    }
}
