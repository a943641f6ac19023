/*
 * Computes and grants the daily ticket bonus. The level part comes from DailyBonusManager's table
 * for the player's level, or InitialDailyBonus if no bonus was ever claimed. The collection part
 * adds up ticket currency rewards from the collectibles' daily rewards. ClaimBonus checks the
 * interval, then builds a one-entry tickets message for the total, queues a change event, grants
 * the currency, stamps the claim time and raises OnClaimBonus.
 */
namespace Belsavel.Game
{
using System;
using System.Collections.Generic;
using Belsavel.LorreNo;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Currency;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.Collectibles;

public class DailyBonusModel : IDailyBonusModel
{
    /// <summary>
    /// Static and initialised to a no-op, so it can be invoked with no subscribers.
    /// </summary>
    public static event Action OnClaimBonus = () => {};

    #region implements IDailyBonusModel

    public int LevelBonusAmount
    {
        get
        {
            // A PrevSpecialBonusTime of zero or below means no claim has happened yet, so the
            // first claim pays InitialDailyBonus instead of the level table value.
            return (AppUserInfo.Instance.PrevSpecialBonusTime > 0) ? DailyBonusManager.Instance.GetValueForLevel(UserInfo.Instance.Level) : AppConstants.Instance.InitialDailyBonus;
        }
    }

    public int CollectionBonusAmount
    {
        get
        {
            List<ICollectionReward> dailyRewards = CollectibleManagerFactory.GetManager().GetDailyRewards();
            // Only CurrencyReward entries in the tickets currency count, and each Amount is cast
            // to int. For example, collections holding 5 tickets plus 3 of another currency, and 2
            // tickets, give 7.
            return dailyRewards.Sum(
                (collectionReward) => 
            {
                return collectionReward.Rewards.Sum(reward => 
                {
                    var currencyReward = reward as Belsavel.Rewards.CurrencyReward;
                    if (currencyReward == null) 
                    {
                        return 0;
                    }
                    if (currencyReward.CurrencyId != AppConstants.Instance.TicketsCurrencyId) 
                    {
                        return 0;
                    }
                    return (int)currencyReward.Amount;
                });
            });
        }
    }

    public int RewardAmount
    {
        get
        {
            // Both parts are recomputed on every read, so the value follows the current level and
            // rewards.
            return LevelBonusAmount + CollectionBonusAmount;
        }
    }

    public bool ClaimBonus()
    {
        // When the interval has not elapsed, nothing is queued, granted or stamped.
        if (!CanClaimBonus())
        {
            return false;
        }
        GameCurrencyAmountGroupMessage message = new GameCurrencyAmountGroupMessage();
        message.requireAll = true;
        message.currencyAmounts = new GameCurrencyAmountMessage[1];
        GameCurrencyAmountMessage amount = new GameCurrencyAmountMessage();
        amount.amount = RewardAmount;
        amount.currencyId = AppConstants.Instance.TicketsCurrencyId;
        message.currencyAmounts[0] = amount;
        var dailyBonusEvent = new ClaimDailyBonusChangeEventMessage(message);
        // The change event is queued before the currency is granted, whatever GainCurrency then
        // returns.
        dailyBonusEvent.QueueEvent();
        var dailyReward = new GameCurrencyReward(message);
        bool gainSuccess = CurrencyManagerFactory.GetCurrencyManager().GainCurrency(dailyReward);
        // The claim time is stamped even when GainCurrency returns false, so the interval restarts
        // either way; the return value only reports the grant.
        AppUserInfo.Instance.PrevSpecialBonusTime = TimeUtils.Now;
        OnClaimBonus();
        return gainSuccess;
    }

    #endregion

    // private

    private bool CanClaimBonus()
    {
        // For example, a last claim at 1000 with an interval of 86400 becomes claimable once Now
        // reaches 87400. With no earlier claim (0), it is claimable once Now reaches the interval.
        return (AppUserInfo.Instance.PrevSpecialBonusTime + AppConstants.Instance.DailyBonusInterval <= TimeUtils.Now);
    }
}
}
