/*
 * Tracks one mystery box type's play state and carries out a play. A play decides whether it is
 * free, charges the matching cost, asks the pool manager for a payout and applies it, then
 * advances the counters and queues a change event. HandleDataUpdated loads settings and counters
 * from the data message and rebuilds the pool manager, so PlayMysteryBox depends on it having run.
 * The counters and the last free play time are mirrored back into Data when they change. The
 * manager also serves as the hash provider for its own payouts.
 */
using System;
using Belsavel.Core;
using Belsavel.Currency;
using Belsavel.Game.MysteryBox.Internal;
using Belsavel.Game.MysteryBox.ChangeEvents;
using Belsavel.Core.AppConstants;
using Belsavel.Core.ChangeEvents;

namespace Belsavel.Game.MysteryBox
{
    public class MysteryBoxManager : GameContextModel<MysteryBoxDataMessage>, IMysteryBoxManager, IHashProvider
    {
        private MysteryBoxPayoutPoolManager _payoutPoolManager;
        private IUserInfoDataSource _userInfoDataSource;
        private ICurrencyManager _currencyManager;
        private IChangeEventController _changeEventController;
        private ISharedConstantsDataSource _sharedConstantsDataSource;
        
        private long _lastFreePlay;
        private int _numFreeTimesPlayed;
        private int _numPaidTimesPlayed;
        
        private ICurrencyCost _playCost;
        private ICurrencyCost _freeCost;        
        
        public MysteryBoxManager(MysteryBoxType mysteryBoxType, IUserInfoDataSource userInfoDataSource, ISharedConstantsDataSource sharedConstantsDataSource, ICurrencyManager currencyManager, IChangeEventController changeEventController)
        {
            MysteryBoxType = mysteryBoxType;
            _userInfoDataSource = userInfoDataSource;
            _currencyManager = currencyManager;
            _changeEventController = changeEventController;
            _sharedConstantsDataSource = sharedConstantsDataSource;                      
        }
        
        /// <summary>
        /// Starts with an empty handler so invoking it needs no null check.
        /// </summary>
        public event Action OnMysteryBoxPlayed = () => { }; 
		
        /// <summary>
        /// The setter writes through to Data so the stored message keeps up with local changes; a
        /// null Data only skips that mirror.
        /// </summary>
        public long LastFreePlay { 
            get { return _lastFreePlay; }
            private set {
                _lastFreePlay = value;
                if(Data != null)
                {
                    Data.lastFreePlay = value;
                }
            }
        }
        
        public long TimeInterval { get; private set; }

        public int NumFreeTimesPlayed { 
            get { return _numFreeTimesPlayed; }
            private set {
                _numFreeTimesPlayed = value;
                if(Data != null)
                {
                    Data.numFreeTimesPlayed = value;
                }
            }
        }
        public int NumPaidTimesPlayed { 
            get { return _numPaidTimesPlayed; }
            private set { 
                _numPaidTimesPlayed = value;
                if(Data != null)
                {
                    Data.numPaidTimesPlayed = value;
                }
            }
        }
        /// <summary>
        /// Counts free and paid plays together; both the free trials and BaseHash go by this total.
        /// </summary>
        public int NumTimesPlayed
        {
            get { return NumFreeTimesPlayed + NumPaidTimesPlayed; }
        }        
        public int MysteryBoxId { get; private set; }
        public int NumFreeTrials { get; private set; }
        
        public MysteryBoxType MysteryBoxType { get; private set; } 
        public int MinLevel { get; private set; }
        public bool SupportsPeriodicFreePlay { get; private set; }
        
        public long TimeToNextFreePlay 
        {
            get
            {
                if(Data == null)
                {
                    return 0;
                }
                
                // Reads the last free play from Data, not from the local field. Example: an
                // interval of 3600 with 1000 elapsed gives 2600; with 5000 elapsed, Max clamps the
                // result to 0.
                long timeInCycle = TimeUtils.Now - Data.lastFreePlay;
                return Math.Max(0, TimeInterval - timeInCycle);
            }
        }
        
        public ICurrencyCost PlayCost
        {
            get 
            {
                // While a free play is available the zero-amount free cost replaces the configured
                // play cost.
                if(IsFreePlayAvailable)
                {
                    return FreeCost;
                }
                return _playCost;
            }
        }
        
        public bool IsFreePlayAvailable 
        { 
            get
            {
               // Trials are counted against all plays, paid ones included. Example: with 3 free
               // trials and 2 plays so far, the next play is free; after 3 plays it depends on the
               // periodic timer.
               if(NumTimesPlayed < NumFreeTrials)
               {
                   return true;
               }
               else if(SupportsPeriodicFreePlay && TimeToNextFreePlay <= 0)
               {
                   return true;
               }
               
               return false;
            }
        }

        public bool IsMysteryBoxAvailable 
        { 
            get
            {
                if(Data == null) 
                {
                    return false;
                }
                return _userInfoDataSource.Level >= MinLevel; 
            }
        }
        
        /// <summary>
        /// Combines MobId with the total play count, so it differs from one play to the next;
        /// payouts pass it to the power-up generator.
        /// </summary>
        public string BaseHash { get { return _userInfoDataSource.MobId + NumTimesPlayed; } }
        /// <summary>
        /// Used as the seed of the power-up generator built in HandleDataUpdated.
        /// </summary>
        public int RandomSeed { get { return _userInfoDataSource.Id; } }
        
        private ICurrencyCost FreeCost
        {
            get 
            {
                // Built once on first use from the shared favor currency id with an amount of 0.
                if(_freeCost == null)
                {
                    var favorCurrencyId = _sharedConstantsDataSource.FavorCurrencyId;
                    _freeCost = new GameCurrencyCost(favorCurrencyId, 0, true);
                }
                return _freeCost;
            }
        }
        
        /// <summary>
        /// Picks a payout, spends the cost, applies the payout, then advances the play counters, so both
        /// the pick and the power-up hash see the counts from before this play.
        /// </summary>
        public PlayMysteryBoxResult PlayMysteryBox()
        {
            if(!CanPlayMysteryBox())
            {
                return PlayMysteryBoxResult.MakeInvalidResult(); 
            }

            // Taken before anything changes, so the cost spent and the cost reported in the change
            // event are the same one checked in CanPlayMysteryBox.
            var playCost = PlayCost;
            
            // This is read before spending and before the counters move, so it agrees with the cost
            // check made in CanPlayMysteryBox.
            bool isFreePlay = IsFreePlayAvailable;
            PayoutPoolType payoutPoolType = isFreePlay ? PayoutPoolType.Free : PayoutPoolType.Paid;
            var payout = _payoutPoolManager.SelectMysteryBoxPayout(NumFreeTimesPlayed, NumPaidTimesPlayed, payoutPoolType);
            // Null comes from a scripted payout id missing from the pool; nothing has been spent
            // or counted at this point.
            if(payout == null)
            {
                return PlayMysteryBoxResult.MakeInvalidResult();
            }
            // Spending happens only after a payout is secured, and Apply fills the applied
            // descriptor that the change event reads below.
            _currencyManager.SpendAllCurrency(playCost);
            payout.Apply();

            if(isFreePlay)
            {
                NumFreeTimesPlayed++;
                // Any free play, whether a trial or a periodic one, restarts the periodic timer.
                LastFreePlay = TimeUtils.Now;
            }
            else
            {
                NumPaidTimesPlayed++;
            }

            // Must come after Apply, since the reward fields read AppliedRewardDescriptor, which
            // is empty before it.
            var changeEvent = new PlayMysteryBoxChangeEventMessage((int)MysteryBoxType, payout.PayoutId, isFreePlay);
            changeEvent.mysteryBoxId = MysteryBoxId;
            changeEvent.currencyCostGroupMessage = new GameCurrencyAmountGroupMessage();
            changeEvent.currencyCostGroupMessage.InitializeFromICurrencyCost(playCost);
            changeEvent.currencyRewardGroupMessage = new GameCurrencyAmountGroupMessage();
            changeEvent.currencyRewardGroupMessage.InitializeFromICurrencyReward(payout.AppliedRewardDescriptor.CurrencyReward);
            changeEvent.rewardedPowerUps = Game.PowerUps.PowerUpQuantity.MakeMessagesWithPowerUpQuantities(payout.AppliedRewardDescriptor.PowerUpQuantities);
            _changeEventController.AddChangeEvent(changeEvent);            

            OnMysteryBoxPlayed();

            // The result carries the whole pool the payout came from, not just the payout.
            var allPayoutsInPool = _payoutPoolManager.GetPayoutsInPool(payoutPoolType);

            return new PlayMysteryBoxResult(payout, allPayoutsInPool, success:true);
        }

        private bool CanPlayMysteryBox()
        {
            if(!IsMysteryBoxAvailable)
            {
                return false;
            }
            
            if(!_currencyManager.CheckIfUserCanAffordAll(PlayCost))
            {
                return false;
            }

            return true;
        }

        protected override void HandleDataUpdated(MysteryBoxDataMessage data)
        {
            TimeInterval = data.timeInterval;
            NumFreeTrials = data.numFreeTrials;
            MysteryBoxId = data.mysteryBoxId;
            MinLevel = data.minLevel;
            SupportsPeriodicFreePlay = data.supportsPeriodicFreePlay;
            // Writes the backing fields directly, so loading data does not pass through the
            // setters that write values back into Data.
            _numFreeTimesPlayed = data.numFreeTimesPlayed;
            _numPaidTimesPlayed = data.numPaidTimesPlayed;
            _playCost = GameCurrencyCost.CreateGameCurrencyCost(data.costGroupMessage);
            
            // A new generator seeded with the user id and a new pool manager replace the old ones
            // on every update, so later picks come only from the new pools.
            Game.PowerUps.IPowerUpHandler weightlessPowerUpHandler = new Game.PowerUps.WeightlessPowerUpHandler(Game.PowerUps.RandomPowerUpGenerator.DefaultPowerUpHandler);
            Game.PowerUps.IPowerUpGenerator randomPowerUpGenerator = new Game.PowerUps.RandomPowerUpGenerator(RandomSeed, weightlessPowerUpHandler);
            _payoutPoolManager = new MysteryBoxPayoutPoolManager(data, randomPowerUpGenerator, this);
        }
    }
}
