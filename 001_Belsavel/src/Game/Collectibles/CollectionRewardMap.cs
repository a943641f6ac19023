/*
 * Keeps the regular collection rewards grouped by room and rebuilds them from scratch each time
 * game data updates. Entries for the same room are appended in arrival order, which is the order
 * HandleWinPatternCompleted indexes by sequence number.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Belsavel.Core;
using Belsavel.Game.Bingo;

namespace Belsavel.Game.Collectibles
{
    public class CollectionRewardMap : GameContextModel<GameDataMessage>, ICollectionRewardMap
    {
        private Dictionary<int, List<ICollectionReward>> _map = new Dictionary<int, List<ICollectionReward>>();

        public CollectionRewardMap() : base()
        {
            
        }

        public ReadOnlyCollection<ICollectionReward> GetCollectionRewards(int roomId)
        {
            if(!_map.ContainsKey(roomId))
            {
                // Unknown rooms get an empty read-only list rather than null, so callers can
                // iterate or check an index without a guard.
                return new List<ICollectionReward>().AsReadOnly();
            }

            return _map[roomId].AsReadOnly();
        }

        protected override void HandleDataUpdated(GameDataMessage data)
        {
            // Clearing first means missing reward data leaves the map empty instead of stale.
            _map.Clear();

            if(data == null || data.collectionRewards == null || data.collectionRewards.values == null)
            {
                return;
            }

            for (int i = 0; i < data.collectionRewards.values.Length; i++)
            {
                ICollectionReward collectionReward = new CollectionReward(data.collectionRewards.values[i]);

                if(!_map.ContainsKey(collectionReward.RoomId))
                {
                    _map[collectionReward.RoomId] = new List<ICollectionReward>();
                }

                _map[collectionReward.RoomId].Add(collectionReward);
            }
        }
    }
}
