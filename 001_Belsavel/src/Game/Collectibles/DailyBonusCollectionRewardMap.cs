/*
 * Keeps daily bonus collection rewards by room, one per room: when several entries share a room,
 * the last one replaces the others. Unlike CollectionRewardMap, a null message or value array
 * leaves the existing map untouched instead of clearing it.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Belsavel.Core;
using Belsavel.Game.Bingo;

namespace Belsavel.Game.Collectibles
{
	public class DailyBonusCollectionRewardMap : GameContextModel<CollectionRewardListMessage>, ICollectionRewardMap
	{
		private Dictionary<int, List<ICollectionReward>> _map = new Dictionary<int, List<ICollectionReward>>();

		public DailyBonusCollectionRewardMap() : base()
		{

		}

		public ReadOnlyCollection<ICollectionReward> GetCollectionRewards(int roomId)
		{
			if(!_map.ContainsKey(roomId))
			{
				return new List<ICollectionReward>().AsReadOnly();
			}

			return _map[roomId].AsReadOnly();
		}

		protected override void HandleDataUpdated(CollectionRewardListMessage data)
		{
			if(data == null || data.values == null)
			{
				return;
			}

			 _map.Clear();

			for (int i = 0; i < data.values.Length; i++)
			{
				ICollectionReward collectionReward = new CollectionReward(data.values[i]);

				List<ICollectionReward> rewards = new List<ICollectionReward>();
				rewards.Add(collectionReward);

				// Assigning a new one-element list, rather than appending, is what keeps a single
				// reward per room.
				_map[collectionReward.RoomId] = rewards;
			}
		}
	}
}
