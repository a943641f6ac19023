/*
 * Gives the object pool limit and, for each index, the mega bingo flag, reward text and
 * wins-needed text.
 */
namespace Belsavel.Game {

    public interface IHighStakesInfoItemViewControllerDataSource {
        int ObjectPoolLimit { get; }
        bool IsMegaBingo(int index);
        string GetRewardText(int index);
        string GetWinsNeededText(int index);
    }
}
