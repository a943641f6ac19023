/*
 * Records every rewarded win pattern reported by the shared collectible manager so the results can
 * be sent on later as message arrays. Each event becomes a WinPatternCompletionReward that holds
 * the pattern, the collectibles at its tiles and the reward. Both Get methods map that list in the
 * same order, so element i of each array refers to the same completion. Construction needs
 * CollectibleManagerFactory to have a manager, and Dispose detaches from its event.
 */
using Belsavel.Game.Bingo;
using Belsavel.LorreNo;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Game.Collectibles
{

    public class CollectionRewardsTracker : IDisposable
    {

        private ICollectibleManager _manager;

        public CollectionRewardsTracker()
        {

            WinPatternCompletionRewards = new List<WinPatternCompletionReward>();

            _manager = CollectibleManagerFactory.GetManager();
            _manager.WinPatternCompleted += HandleWinPatternCompleted;
        }

        public List<WinPatternCompletionReward> WinPatternCompletionRewards { private set; get; }

        public void Dispose()
        {
            _manager.WinPatternCompleted -= HandleWinPatternCompleted;
        }

        private void HandleWinPatternCompleted(int roomId, WinPattern winPattern, ICollectionReward reward)
        {
            ICollectible[] collectibles = new ICollectible[winPattern.TileIndices.Length];

            for (int i = 0; i < winPattern.TileIndices.Length; i++)
            {
                // Each tile index is turned into a collectible through the manager, so tile 0
                // becomes collectible id 1.
                collectibles[i] = CollectibleManagerFactory.GetManager().GetCollectibleAtIndex(roomId, winPattern.TileIndices[i]);
            }

            WinPatternCompletionReward winPatternCompletionReward = new WinPatternCompletionReward(winPattern, collectibles, reward);
            WinPatternCompletionRewards.Add(winPatternCompletionReward);
        }

        public CollectionRewardMessage[] GetCollectionRewardMessages()
        {
            return WinPatternCompletionRewards
                .Select((WinPatternCompletionReward winPatternCompletionReward) => 
                {
                    // Each entry is a clone of the reward's own message, including any power-up
                    // picks written into it when the reward was built.
                    return winPatternCompletionReward.CollectionReward.MakeRewardMessage();
                })
                .ToArray();
        }

        public WinPatternMessage[] GetCompletedWinPatternMessages()
        {
            return WinPatternCompletionRewards
                .Select((WinPatternCompletionReward winPatternCompletionReward) => 
                {
                    var winPatternMessage = new WinPatternMessage();
                    winPatternMessage.tileIndices = winPatternCompletionReward.WinPattern.TileIndices;
                    winPatternMessage.winPatternId = winPatternCompletionReward.WinPattern.WinPatternId;
                    return winPatternMessage;
                })
                .ToArray();
        }
    }
}
