/*
 * Holds a payout record and the model for one bingo event task. BingoEventTask reads ids, texts
 * and payout lists from its message. It picks the payer or non-payer reward and drop rate by
 * asking the user info source on each access. It decides completion by matching the needed payouts
 * against the owned ones as a multiset.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
using Belsavel.LimitedTimeEvents;
using Belsavel.Currency;

namespace Belsavel.Game.BingoEvents
{
    public struct BingoEventPayout
    {
        public readonly int eventId;
        public readonly int taskId;
        public readonly IList<string> payoutRewards;
        
        public BingoEventPayout(int eventId, int taskId, IList<string> payoutRewards)
        {
            this.eventId = eventId;
            this.taskId = taskId;
            this.payoutRewards = payoutRewards;
        }
        
        /// <summary>
        /// Convenience form that wraps a single reward in a one-element array.
        /// </summary>
        public BingoEventPayout(int eventId, int taskId, string payoutReward)
        {
            this.eventId = eventId;
            this.taskId = taskId;
            this.payoutRewards = new string[1] { payoutReward };
        }
    }
    
    
    public class BingoEventTask : ILimitedTimeEventTask
    {
        #region Construction
        public BingoEventTask(BingoEventTaskMessage message, IUserInfoDataSource userInfoDataSource)
        {
            _message = message;
            // Null payout lists are replaced with empty ones here, so PayoutsNeeded and
            // PayoutsOwned return empty lists instead of null when the message had none.
            _message.payoutsNeeded = (_message.payoutsNeeded ?? new string[0]);
            _message.payoutsOwned = (_message.payoutsOwned ?? new List<string>());
            _userInfoDataSource = userInfoDataSource;
            // Each reward stays NullCurrencyReward.Instance unless the message supplies the
            // matching reward block.
            if (message.payerRewards != null)
            {
                _payerReward = GameCurrencyReward.CreateGameCurrencyReward(message.payerRewards.currencyReward);
            }
            if (message.nonPayerRewards != null)
            {
                _nonPayerReward = GameCurrencyReward.CreateGameCurrencyReward(message.nonPayerRewards.currencyReward);
            }
        }
        #endregion
        
        #region Accessors
        public int TaskIndex
        { 
            get { return _message.taskMessage.taskId; }
        }
        
        public int TaskType
        {
            get { return _message.taskMessage.taskType; }
        }
        
        public ICurrencyReward CurrencyReward
        {
            get 
            {
                // Checked on every read, so a change in payer status switches the reward without
                // rebuilding the task; DropRate below works the same way.
                if (_userInfoDataSource.IsPayer)
                {
                    return _payerReward;
                }
                return _nonPayerReward;
            }
        }
        
        public int DropRate
        {
            get
            {
                if (_userInfoDataSource.IsPayer)
                {
                    return _message.payerDropRate;
                }
                return _message.nonPayerDropRate;
            }
        }
        
        public string BodyTextComplete
        {
            get { return _message.bodyTextComplete; }
        }
        
        public string BodyTextIncomplete
        {
            get { return _message.bodyTextIncomplete; }
        }
        
        public IList<string> PayoutsNeeded
        {
            get { return _message.payoutsNeeded; }
        }
        
        public IList<string> PayoutsOwned
        {
            get { return _message.payoutsOwned; }
        }
        
        public string MysteryPuzzleImageName
        {
            get { return _message.puzzleImage; }
        }
        
        public string WordsOfWeekSentence
        {
            get { return _message.wordsOfWeekSentence; }
        }
        #endregion
        
        #region ILimitedTimeEventTask implementation
        
        /// <summary>
        /// Always reports ready; this task needs nothing further downloaded.
        /// </summary>
        public bool HasRelevantDataDownloaded ()
        {
            return true;
        }
        
        public bool CanCompleteTask ()
        {
            // Tasks of type 3 can never pass this check, whatever payouts are owned.
            if (TaskType == 3)
            {
                return false;
            }
            // Each needed payout must be matched by a distinct owned payout with the same contents.
            var remaining = _message.payoutsOwned != null ? new List<string>(_message.payoutsOwned) : new List<string>();
            if (_message.payoutsNeeded != null)
            {
                foreach (var needed in _message.payoutsNeeded)
                {
                    if (!remaining.Remove(needed))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion
        
        #region Private Members
        private BingoEventTaskMessage _message;
        private IUserInfoDataSource _userInfoDataSource;
        
        private ICurrencyReward _payerReward = NullCurrencyReward.Instance;
        private ICurrencyReward _nonPayerReward = NullCurrencyReward.Instance;
        #endregion
    }
}
