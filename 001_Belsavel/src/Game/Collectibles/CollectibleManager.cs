/*
 * Answers ownership and completion queries for rooms by forwarding them to a user collection data
 * provider, and turns the provider's win-pattern events into rewarded events. When the provider
 * reports a completed pattern, the reward at that sequence number is looked up in the regular
 * reward map, applied at once unless it is a daily reward, and passed on through
 * WinPatternCompleted. Collection completion is relayed unchanged. A second reward map supplies
 * daily rewards for completed rooms. Dispose detaches from the provider's events.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Game.Bingo;
using Belsavel.LorreNo;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Belsavel.Rewards;

namespace Belsavel.Game.Collectibles
{

    public class CollectibleManager : IDisposable, ICollectibleManager
    {
        private ICollectionRewardMap _collectionRewardMap;
        private ICollectionRewardMap _dailyBonusCollectionRewardMap;
        private IUserCollectionDataProvider _userCollectionDataProvider;

        /// <summary>
        /// Events start with empty handlers so Invoke never hits a null delegate when nobody has
        /// subscribed.
        /// </summary>
        public event Action<int, WinPattern, ICollectionReward> WinPatternCompleted = (a, b, c) => {};
        public event Action<int> CollectionCompleted = (a) => {};

        public int[] InitialCollectibleIds { get { return _userCollectionDataProvider.InitialCollectibleIds; } }

        public CollectibleManager(IUserCollectionDataProvider userCollectionDataProvider, ICollectionRewardMap collectionRewardMap, ICollectionRewardMap dailyBonusCollectionRewardMap)
        {
            _collectionRewardMap = collectionRewardMap;
            _dailyBonusCollectionRewardMap = dailyBonusCollectionRewardMap;
            _userCollectionDataProvider = userCollectionDataProvider;

            _userCollectionDataProvider.WinPatternCompleted += HandleWinPatternCompleted;
            _userCollectionDataProvider.CollectionCompleted += HandleCollectionCompleted;
        }

        public void Dispose()
        {
            _userCollectionDataProvider.WinPatternCompleted -= HandleWinPatternCompleted;
            _userCollectionDataProvider.CollectionCompleted -= HandleCollectionCompleted;
        }

        public int GetNumCompletedCollections(IList<IRoom> rooms)
        {
            // Each room adds 1 when its collection is complete, so the result ranges from 0 to
            // rooms.Count.
            return rooms.Sum((room) => IsCollectionComplete(room.RoomId) ? 1 : 0);
        }

        public int GetNumberCompletableCollections(IList<IRoom> rooms)
        {
            return rooms.Count;
        }

        public int GetNumCollectiblesOwned(int roomId)
        {
            return _userCollectionDataProvider.GetNumCollectiblesOwned(roomId);
        }

        public int GetNumCollectiblesEarned(int roomId)
        {
            // Collectibles the user started with do not count as earned: 12 owned with 3 initial
            // ids gives 9, and the floor at 0 keeps 2 owned with 3 initial ids from going
            // negative.
            return Math.Max(GetNumCollectiblesOwned(roomId) - InitialCollectibleIds.Length, 0);
        }

        public int GetNumCollectiblesTotal(int roomId)
        {
            // The total comes from the provider's MaxCollectibleId for every room; roomId is not
            // used.
            return _userCollectionDataProvider.MaxCollectibleId;
        }

        public IEnumerable<ICollectible> GetCollectibles(int roomId)
        {
            // Collectible ids run from 1 to MaxCollectibleId inclusive, matching
            // GetCollectibleAtIndex, which adds 1 to a tile index.
            for (int i = 1; i <= _userCollectionDataProvider.MaxCollectibleId; i++)
            {
                yield return GetCollectible(roomId, i);
            }
        }

        public ICollectible GetCollectible(int roomId, int collectibleId)
        {
            return new CollectibleInferredIcon(roomId, collectibleId);
        }

        public ICollectible GetCollectibleAtIndex(int roomId, int tileIndex)
        {
            // Tile indices are zero-based while ids start at 1: tile 4 is collectible 5.
            return GetCollectible(roomId, tileIndex + 1);
        }

        public bool IsCollectibleOwned(int roomId, int collectibleId)
        {
            return _userCollectionDataProvider.IsCollectibleOwned(roomId, collectibleId);
        }

        public bool SetCollectibleOwned(int roomId, int collectibleId)
        {
            return _userCollectionDataProvider.SetCollectibleOwned(roomId, collectibleId);
        }

        public bool IsCollectiblePartOfCompletedWinPattern(int roomId, int collectibleId)
        {
            return _userCollectionDataProvider.IsCollectiblePartOfCompletedWinPattern(roomId, collectibleId);
        }

        public bool IsCollectionComplete(int roomId)
        {
            return _userCollectionDataProvider.IsCollectionComplete(roomId);
        }

        public List<ICollectionReward> GetDailyRewards()
        {
            List<ICollectionReward> dailyRewards = new List<ICollectionReward>();

            // Only rooms with a completed collection contribute, and from those only the daily
            // bonus map's entries flagged as daily rewards.
            foreach (IUserRoomCollection roomCollection in _userCollectionDataProvider.UserRoomCollections)
            {
                int roomId = roomCollection.RoomId;

                if(!IsCollectionComplete(roomId))
                {
                    continue;
                }

                ReadOnlyCollection<ICollectionReward> collectionRewards = _dailyBonusCollectionRewardMap.GetCollectionRewards(roomId);

                foreach(ICollectionReward reward in collectionRewards)
                {
                    if(!reward.IsDailyReward)
                    {
                        continue;
                    }

                    dailyRewards.Add(reward);
                }
            }

            return dailyRewards;
        }

        private void HandleWinPatternCompleted(int roomId, int sequenceNumber, WinPattern winPattern)
        {
            ReadOnlyCollection<ICollectionReward> rewards = _collectionRewardMap.GetCollectionRewards(roomId);

            // assign a null reward by default
            ICollectionReward currentReward = NullCollectionReward.Instance;

            // The sequence number picks the reward by its position in the room's list, which
            // follows the order entries arrived in the game data; with no entry at that position
            // the null reward is used.
            if (rewards.ContainsIndex(sequenceNumber))
            {
                currentReward = rewards[sequenceNumber];
            }

            // regular collection rewards are usually applied at the end of the collection flow, 
            // but daily bonus collection rewards are applied at the beginning
            if(!currentReward.IsDailyReward)
            {
                for (int i = 0; i < currentReward.Rewards.Count; ++i)
                {
                    currentReward.Rewards[i].Apply();
                }
            }

            // Subscribers receive the reward after any non-daily rewards have already been
            // applied.
            WinPatternCompleted.Invoke(roomId, winPattern, currentReward);
        }

        private void HandleCollectionCompleted(int roomId)
        {
            CollectionCompleted.Invoke(roomId);
        }

    }
}
