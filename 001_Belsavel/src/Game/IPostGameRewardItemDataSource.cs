/*
 * Gives the image name and reward text for one post-game reward item.
 */
namespace Belsavel.Game {

    public interface IPostGameRewardItemDataSource {
        string ForegroundImageName { get; }
        string RewardString { get; }
    }
}
