/*
 * Extension helpers that tell whether an IMysteryBoxPayout is a real, winning payout and, only for
 * such payouts, rebuild its rewards from the applied descriptor to add them to or remove them from
 * the displayed values.
 */
using Belsavel.Game.MysteryBox;
using Belsavel.Rewards;

namespace Belsavel.Game
{
    public static class IMysteryBoxPayoutExtensions
    {
        public static bool IsValid(this IMysteryBoxPayout payout)
        {
            // Compares the exact runtime type, so only the null-object type itself counts as
            // invalid.
            return payout.GetType() != typeof(NullMysteryBoxPayout);
        }
        
        public static bool IsValidWinningPayout(this IMysteryBoxPayout payout)
        {
            return payout != null && payout.IsValid() && payout.HasReward;
        }
        
        public static void AddToDisplayValue(this IMysteryBoxPayout payout)
        {
            if(!payout.IsValidWinningPayout())
            {
                return;
            }
            
            // For MysteryBoxPayout, the descriptor is a fresh empty one until Apply has run.
            var rewards = RewardFactoryManager.GetFactory().MakeRewardsWithDescriptor(payout.AppliedRewardDescriptor);
            for(var i = 0; i < rewards.Count; ++i)
            {
                rewards[i].AddToDisplayValue();
            }
        }
        
        public static void RemoveFromDisplayValue(this IMysteryBoxPayout payout)
        {
            if(!payout.IsValidWinningPayout())
            {
                return;
            }
            
            var rewards = RewardFactoryManager.GetFactory().MakeRewardsWithDescriptor(payout.AppliedRewardDescriptor);
            for(var i = 0; i < rewards.Count; ++i)
            {
                rewards[i].RemoveFromDisplayValue();
            }
        }
    }
}
