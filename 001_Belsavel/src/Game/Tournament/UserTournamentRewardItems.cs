/*
 * Turns tournament reward messages into rewards a user can collect. UserTournamentRewardMap
 * rebuilds two maps on each data update, one from tournament id to reward data and one from
 * tournament group id to the tournament ids in that group, and it shares one
 * RandomPowerUpGenerator across all entries. UserTournamentRewardItems keeps a power-up count and
 * a currency reward and builds a display form once in its constructor. On collection it generates
 * concrete power-ups, passes them to a caller callback and then applies them. Removing a reward
 * from the map also takes it out of the stored message and its group list.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using S8Linq = Belsavel.LorreNo.IEnumerableExtensions;

using Belsavel.Game.PowerUps;
using Belsavel.Game.Rewards;
using Belsavel.Rewards;
using Belsavel.Currency;

namespace Belsavel.Game.Tournament
{
    public class UserTournamentRewardItems
    {
        /// <summary>
        /// Receives the same currency, generated power-ups and timestamp that CollectRewards goes
        /// on to apply, so the caller can record them before they take effect.
        /// </summary>
        public delegate void SetRewardsAction(GameCurrencyAmountGroupMessage currencyAmountGroupMessage, Dictionary<int, int> powerUps, long time);
        
        /// <summary>
        /// Needed for collection, because CanCollectRewards refuses when this is null or cannot
        /// generate.
        /// </summary>
        private IPowerUpGenerator   _powerUpGenerator;
        private List<IReward>       _displayRewards;
        /// <summary>
        /// Total number of power-ups to generate, with the concrete kinds chosen only at collection
        /// time.
        /// </summary>
        private int                 _powerUpRewardQuantity;
        private ICurrencyReward     _currencyReward;
        
        public UserTournamentRewardItems(AppRewardMessage rewardMessage, IPowerUpGenerator powerUpGenerator)
        {
            _powerUpGenerator      = powerUpGenerator;
            _powerUpRewardQuantity = rewardMessage.powerUpRewardQuantity;
            _currencyReward        = GameCurrencyReward.CreateGameCurrencyReward(rewardMessage.currencyReward);
            
            // Create a single power up with full power up reward quantity for calculating display rewards;
            PowerUpQuantity[]     powerUpQuantity = new PowerUpQuantity[] { new PowerUpQuantity(1, _powerUpRewardQuantity) };
            // The descriptor carries one power-up entry holding the whole quantity, so a quantity
            // of 5 shows as a single entry of 5 rather than the separate generated power-ups.
            AppRewardDescriptor   rewardDescriptor = CreateRewardDescriptor(powerUpQuantity, _currencyReward);
            
            _displayRewards = new List<IReward>();
            _displayRewards = RewardFactoryManager.GetFactory().MakeRewardsWithDescriptor(rewardDescriptor);
        }        
        
        private UserTournamentRewardItems()
        {
        }
        
        public List<IReward> GetRewardsForDisplay()
        {
            return _displayRewards;
        }
        
        public bool CollectRewards(SetRewardsAction setRewardsCallback)
        {
            // When collection is refused, nothing is generated or applied and the caller gets
            // false.
            if (!CanCollectRewards())
            {
                return false;
            }
            
            // One timestamp feeds both the power-up seed and the callback, so the two agree.
            long now = TimeUtils.Now;
            
            Dictionary<int, int> rewardedPowerUps = GeneratePowerUps(now);
            
            // First set the rewards as seen so the rewards will be invalidated if the collection fails midway
            GameCurrencyAmountGroupMessage currencyMessage = new GameCurrencyAmountGroupMessage();
            currencyMessage.InitializeFromICurrencyReward(_currencyReward);
            // The callback runs before ApplyRewards, so it has already recorded this collection if
            // applying throws.
            setRewardsCallback(currencyMessage, rewardedPowerUps, now);
            
            ApplyRewards(rewardedPowerUps, _currencyReward);
            return true;
        }
        
        public static UserTournamentRewardItems CreateCombinedRewards(UserTournamentRewardItems items1, UserTournamentRewardItems items2)
        {
            // Built through the private constructor from two existing items, without reading a
            // reward message.
            UserTournamentRewardItems combinedItems = new UserTournamentRewardItems();
            
            // The generator is taken from items1 only.
            combinedItems._powerUpGenerator      = items1._powerUpGenerator;
            // Quantities add, so 3 and 5 give 8 power-ups generated in one collection.
            combinedItems._powerUpRewardQuantity = items1._powerUpRewardQuantity + items2._powerUpRewardQuantity;
            combinedItems._currencyReward        = items1._currencyReward.AddReward(items2._currencyReward);
            
            return combinedItems;
        }
        
        private bool CanCollectRewards()
        {
            if (_powerUpGenerator == null)
            {
                return false;
            }
            
            if (!_powerUpGenerator.CanGeneratePowerUp())
            {
                return false;
            }

            return true;
        }
        
        private void ApplyRewards(Dictionary<int, int> rewardedPowerUps, ICurrencyReward currencyReward)
        {
            // Each generated dictionary entry becomes one PowerUpQuantity, taking the key and
            // value in that order.
            PowerUpQuantity[]   powerUpQuantities = S8Linq.Select(rewardedPowerUps, kvp => new PowerUpQuantity(kvp.Key, kvp.Value)).ToArray();
            AppRewardDescriptor rewardDescriptor  = CreateRewardDescriptor(powerUpQuantities, currencyReward);
            List<IReward>       rewards           = RewardFactoryManager.GetFactory().MakeRewardsWithDescriptor(rewardDescriptor);
            
            for (int i = 0; i < rewards.Count; i++)
            {
                // Rewards are applied in the order the factory returns them.
                rewards[i].Apply();
            }
        }
        
        private Dictionary<int, int> GeneratePowerUps(long now)
        {
            uint nextVersion = ChangeEventController.Instance.ChangeEvents.NextChangeEventVersion;
            // The seed joins the next change-event version and the time, so version 42 at time
            // 1000 gives "42:1000", and collections at different versions get different seeds.
            string seed = string.Format("{0}:{1}", nextVersion, now);
            Dictionary<int, int> rewardedPowerUps = _powerUpGenerator.GeneratePowerUps(seed, _powerUpRewardQuantity);
            return rewardedPowerUps;
        }
        
        private static AppRewardDescriptor CreateRewardDescriptor(PowerUpQuantity[] powerUpQuantities, ICurrencyReward currencyReward)
        {
            AppRewardDescriptor rewardDescriptor = new AppRewardDescriptor();
            rewardDescriptor.PowerUpQuantities = powerUpQuantities;
            rewardDescriptor.CurrencyReward    = currencyReward;
            return rewardDescriptor;
        }
    }
    
    public class UserTournamentRewardMap : GameContextModel<UserTournamentRewardListMessage>, IUserTournamentRewardMap
    {
        private Dictionary<int, IUserTournamentRewardData> _map               = new Dictionary<int, IUserTournamentRewardData>();
        private Dictionary<int, List<int>>                 _groupRewardMap   = new Dictionary<int, List<int>>();
        
        public UserTournamentRewardMap()
        {
        }
        
        protected override void HandleDataUpdated(UserTournamentRewardListMessage data)
        {
            // Both maps are cleared first, so null data or a null value list leaves the model
            // empty rather than holding old entries.
            _map.Clear();
            _groupRewardMap.Clear();

            if (data == null || data.values == null)
            {
                return;
            }
            
            // A single generator instance is shared by every reward created in this update.
            IPowerUpGenerator   powerUpGenerator = new RandomPowerUpGenerator();
            
            for (int i = 0; i < data.values.Count; i++)
            {
                UserTournamentRewardMessage message = data.values[i];
                IUserTournamentRewardData rewardData = new UserTournamentRewardData(message, powerUpGenerator);
                // A later message with the same tournament id replaces the earlier entry here,
                // while the group list below receives the id a second time.
                _map[rewardData.TournamentId] = rewardData;
                
                // Also save the mapping of tournament group ids to the tournaments that are applicable to them
                if (!_groupRewardMap.ContainsKey(message.tournamentGroupId))
                {
                    _groupRewardMap[message.tournamentGroupId] = new List<int>();
                }
                _groupRewardMap[message.tournamentGroupId].Add(message.tournamentId);
            }
        }
        
        public IUserTournamentRewardData LoadRewardDataByTournamentId(int tournamentId)
        {
            // Unknown ids give the shared NullUserTournamentRewardData instance instead of null.
            return _map.GetValueOrDefault(tournamentId, NullUserTournamentRewardData.Instance);
        }

        // Can return list with number of items < (number of rewards) if some tournaments don't have rewards
        public IList<IUserTournamentRewardData> LoadRewardsForGroupId(int tournamentGroupId)
        {
            // Yields one entry per listed id, and an id missing from _map contributes the
            // null-object entry from LoadRewardDataByTournamentId.
            List<IUserTournamentRewardData> rewards = new List<IUserTournamentRewardData>();
            
            if (!_groupRewardMap.ContainsKey(tournamentGroupId))
            {
                return rewards;
            }
            
            IList<int> currentUserTournamentRewardIds = _groupRewardMap[tournamentGroupId];
            for (int i = 0; i < currentUserTournamentRewardIds.Count; i++)
            {
                rewards.Add(LoadRewardDataByTournamentId(currentUserTournamentRewardIds[i]));
            }
            return rewards;
        }
        
        public int GetNumberOfTournamentRewardsForGroupId(int tournamentGroupId)
        {
            if (!_groupRewardMap.ContainsKey(tournamentGroupId))
            {
                return 0;
            }
            
            // Counts the ids listed for the group, so an id taken out by RemoveTournamentReward no
            // longer counts.
            return _groupRewardMap[tournamentGroupId].Count;
        }
        
        public int GetNumberOfTournamentRewards()
        {
            // Counts distinct tournament ids across all groups.
            return _map.Count;
        }
        
        public void RemoveTournamentReward(IUserTournamentRewardData rewardData)
        {
            // Removal touches three places in turn, the stored message, then the group list, then
            // the id map, so counts and lookups no longer include this reward.
            RemoveRewardFromMessage(rewardData.TournamentId);

            // A group whose last id is removed keeps an empty list, so its count becomes 0.
            if (_groupRewardMap.ContainsKey(rewardData.TournamentGroupId))
            {
                IList<int> currentTournamentRewardIds = _groupRewardMap[rewardData.TournamentGroupId];
                currentTournamentRewardIds.Remove(rewardData.TournamentId);
            }
            
            _map.Remove(rewardData.TournamentId);
        }
        
        // Returns true if we successfully removed the reward from the message
        private bool RemoveRewardFromMessage(int tournamentId)
        {
            // Only the first entry in Data.values with a matching tournament id is removed, and a
            // null list gives false.
            if (Data.values == null)
            {
                return false;
            }
            
            for (int i = 0; i < Data.values.Count; i++)
            {
                UserTournamentRewardMessage message = Data.values[i];
                if (message.tournamentId == tournamentId)
                {
                    Data.values.RemoveAt(i);
                    return true;
                }
            }
            
            return false;
        }
    }
}
