/*
 * Gives the reward image and amount text for one scratcher item.
 */
namespace Belsavel.Game {

    public interface IScratcherItemViewDataSource {
        string RewardDisplayImage { get; }
        string RewardDisplayAmount { get; }
    }
}
