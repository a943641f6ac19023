/*
 * Gives the reward text and card count text for one high stakes info item.
 */
namespace Belsavel.Game {

    public interface IHighStakesInfoItemViewDataSource {
        string RewardText { get; }
        string CardCountText { get; }
    }
}
