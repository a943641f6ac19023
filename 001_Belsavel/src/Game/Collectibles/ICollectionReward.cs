/*
 * Holds two contracts. One is a reward entry tied to a room id and sequence number that builds its
 * own reward message. The other maps each room id to a read-only list of such entries.
 */
using System.Collections.Generic;

using Belsavel.Rewards;

namespace Belsavel.Game.Collectibles
{
	public interface ICollectionReward
	{
		int RoomId { get; }
		int SequenceNumber { get; }
		bool IsDailyReward { get; }
		List<IReward> Rewards { get; }
		CollectionRewardMessage MakeRewardMessage ();
	}

	public interface ICollectionRewardMap
	{
		System.Collections.ObjectModel.ReadOnlyCollection<ICollectionReward> GetCollectionRewards (int roomId);
	}
}
