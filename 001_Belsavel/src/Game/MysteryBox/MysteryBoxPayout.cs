/*
 * A weighted payout built from one payout message. It reports its id and weight for selection, and
 * derives the display image, the display amount and whether anything is won from the message's
 * power-up quantity and currency group. Apply builds a reward descriptor, turns it into rewards
 * and applies them, generating power-ups from the hash provider's BaseHash at that moment. Because
 * it is a struct that caches into its own fields, the cached currency reward and applied
 * descriptor stay only on the instance those calls went through, such as the boxed copy held by a
 * pool.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Currency;
using Belsavel.Core;
using Belsavel.Game.PowerUps;
using Belsavel.LorreNo;
using Belsavel.Game.Rewards;
using Belsavel.Rewards;

namespace Belsavel.Game.MysteryBox
{
    public struct MysteryBoxPayout : IMysteryBoxPayout, IWeightedObject
    {
        const string kPowerUpRewardImage = "MysteryBoxPayoutReward_PowerUps.png";
        const string kCurrencyRewardImage = "MysteryBoxPayoutReward_{0}.png";
                
        MysteryBoxPayoutMessage _message;
        
        IPowerUpGenerator _powerUpGenerator;
        IHashProvider _hashProvider;
        
        /// <summary>
        /// Stays null until Apply; meanwhile the property below hands out a new empty descriptor on
        /// each read.
        /// </summary>
        IAppRewardDescriptor _appliedRewardDescriptor;
        ICurrencyReward _currencyReward;
        
        public MysteryBoxPayout(MysteryBoxPayoutMessage message, IPowerUpGenerator powerUpGenerator, IHashProvider hashProvider)
        {
            _message = message;
            _powerUpGenerator = powerUpGenerator;
            _hashProvider = hashProvider;
                
            _appliedRewardDescriptor = null;
            _currencyReward = null;
        }
        
        public int PayoutId
        {
            get { return _message.payoutId; }
        }
        
        public int Weight
        {
            get { return _message.weight; }
        }

        public IAppRewardDescriptor AppliedRewardDescriptor
        {
            get 
            { 
                if(_appliedRewardDescriptor == null)
                {
                    return new AppRewardDescriptor();
                }
                return _appliedRewardDescriptor;
            }
        }

        public string RewardDisplayImage
        {
            get
            {
                // Power-ups take precedence over currency for display. Example: with a currency
                // named Coins the image becomes MysteryBoxPayoutReward_Coins.png.
                if(_message.powerupRewardQuantity > 0)
                {
                    return kPowerUpRewardImage;
                }
                else if(CurrencyReward != null)
                {
                    var currencyName = CurrencyReward.GetSingularCurrencyAmount().GetCurrencyName();
                    return string.Format(kCurrencyRewardImage, currencyName);
                }

                return string.Empty;
            }
        }

        public int RewardDisplayAmount
        {
            get
            {
                if(_message.powerupRewardQuantity > 0)
                {
                    return _message.powerupRewardQuantity;
                }
                else if(CurrencyReward.IsValid())
                {
                    // Shows only the singular currency amount, cast to int.
                    return (int)CurrencyReward.GetSingularCurrencyAmount().Amount;
                }
                
                return 0;
            }
        }

        public bool HasReward
        {
            get
            {
                if(_message.powerupRewardQuantity > 0)
                {
                    return true;
                }
                
                if(!CurrencyReward.IsValid())
                {
                    return false;
                }
                
                // Any positive power-up quantity counts as a reward; otherwise the currency
                // amounts are summed as ints and the sum must be above 0.
                var rewardTotal = CurrencyReward.CurrencyAmounts.Sum(currencyAmount => (int)currencyAmount.Amount);               
                return rewardTotal > 0;
            }
        }
        
        public ICurrencyReward CurrencyReward
        {
            get
            {
                if(_currencyReward == null)
                {
                    // Built once from the message, then cached in this instance's field.
                    _currencyReward = GameCurrencyReward.CreateGameCurrencyReward(_message.rewardedCurrencyAmountGroupMessage);
                }
                return _currencyReward;
            }
        }

        public List<IReward> Apply()
        {
            // Each call builds a fresh descriptor, generating power-ups again from the current
            // BaseHash, and replaces the previous descriptor.
            _appliedRewardDescriptor = MakeRewardDescriptor();
            
            var rewards = RewardFactoryManager.GetFactory().MakeRewardsWithDescriptor(AppliedRewardDescriptor);
            rewards.Apply();
            
            return rewards;
        }
        
        private IAppRewardDescriptor MakeRewardDescriptor()
        {
            var rewardDescriptor = new AppRewardDescriptor();

            rewardDescriptor.CurrencyReward = CurrencyReward;

            // The message's quantity sets how many power-ups to generate; the resulting key-value
            // pairs become PowerUpQuantity entries.
            var powerUps = _powerUpGenerator.GeneratePowerUps(_hashProvider.BaseHash, _message.powerupRewardQuantity);            
            rewardDescriptor.PowerUpQuantities = powerUps.Select(kvp => new PowerUpQuantity(kvp.Key, kvp.Value)).ToArray();

            return rewardDescriptor;
        }
    }
}
