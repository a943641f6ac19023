/*
 * Bundles a completed win pattern with the collectibles at its tile indices and the reward granted
 * for it; the values are set only by the constructor.
 */
using Belsavel.Game.Bingo;

namespace Belsavel.Game.Collectibles
{
    public struct WinPatternCompletionReward
    {

        public WinPatternCompletionReward(WinPattern winPattern, ICollectible[] collectibles, ICollectionReward reward)
        {
            CollectionReward = reward;
            WinPattern = winPattern;
            Collectibles = collectibles;
        }

        public WinPattern WinPattern { get; private set; }
        public ICollectible[] Collectibles { get; private set; }
        public ICollectionReward CollectionReward { get; private set; }
    }
}
