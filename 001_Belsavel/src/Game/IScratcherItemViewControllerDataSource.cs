/*
 * Gives the object pool count and, for each index, the payout id, reward image and amount for
 * scratcher items, plus reset and completion events, where completion carries an int.
 */
namespace Belsavel.Game {
    using System;

    public interface IScratcherItemViewControllerDataSource {
        event Action OnScratcherReset;
        event Action<int> OnScratcherComplete;

		int GetObjectPoolCount();
        int GetPayoutId(int index);
        string GetRewardDisplayImage(int index);
        string GetRewardDisplayAmount(int index);
    }
}
