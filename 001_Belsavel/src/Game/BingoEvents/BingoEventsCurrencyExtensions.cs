/*
 * Extension methods that reach a bingo task's currency reward through the generic task interface.
 * GetCurrencyReward casts the task, GetCurrencyRewardAmount takes the reward's singular amount,
 * and GetCurrencyRewardImage picks the image for that amount. Tasks that are not bingo tasks yield
 * NullCurrencyReward.Instance.
 */
using Belsavel.Currency;
using Belsavel.LimitedTimeEvents;

namespace Belsavel.Game.BingoEvents
{
    public static class BingoEventsCurrencyExtensions
    {
        private const string kGemRewardsImage = "raffle_reward_icon_gem_large.png";

        public static ICurrencyReward GetCurrencyReward(this ILimitedTimeEventTask limitedTimeEventTask)
        {
            BingoEventTask bingoEventTask = limitedTimeEventTask as BingoEventTask;
            if (bingoEventTask == null)
            {
                return Belsavel.Currency.NullCurrencyReward.Instance;
            }

            return bingoEventTask.CurrencyReward;
        }

        public static ICurrencyAmount GetCurrencyRewardAmount(this ILimitedTimeEventTask limitedTimeEventTask)
        {
            return limitedTimeEventTask.GetCurrencyReward().GetSingularCurrencyAmount();
        }

        public static string GetCurrencyRewardImage(this ILimitedTimeEventTask limitedTimeEventTask)
        {
            var currencyReward = limitedTimeEventTask.GetCurrencyRewardAmount();
            // When the amount uses the shared favor currency id, the fixed gem image is shown; any
            // other currency uses its own thumbnail.
            if (currencyReward.CurrencyId == Belsavel.Core.GameContextModel<Belsavel.Core.AppConstants.ISharedConstants, Belsavel.Core.AppConstants.SharedConstants>.Instance.FavorCurrencyId)
            {
                return kGemRewardsImage;
            }

            return currencyReward.GetCurrencyThumbnail();
        }
    }

}
