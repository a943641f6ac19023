/*
 * Wraps one regular tournament reward message, exposing its ids and rank and turning its rewards
 * into a single item set for display and collection.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Game.PowerUps;
using Belsavel.Rewards;

namespace Belsavel.Game.Tournament
{
	class UserTournamentRewardData : IUserTournamentRewardData
	{
		UserTournamentRewardMessage _message;
		UserTournamentRewardItems _rewardItems;

		public UserTournamentRewardData(UserTournamentRewardMessage message, IPowerUpGenerator powerUpGenerator)
		{
			_message = message;

			_rewardItems = new UserTournamentRewardItems(message.rewards, powerUpGenerator);
		}

		#region IUserTournamentRewardData Implementation
		public int TournamentId { get { return _message.tournamentId; } }
		public int TournamentGroupId { get { return _message.tournamentGroupId; } }
		public int Rank { get { return _message.rank; } }

		public List<IReward> GetRewardsForDisplay()
		{
			return _rewardItems.GetRewardsForDisplay();
		}

		/// <summary>
		/// Collection fills a collect change event keyed by the tournament id through SetRewards
		/// and queues it only if collecting succeeds, otherwise returning false.
		/// </summary>
		public bool CollectRewards()
		{
			var changeEvent = new CollectTournamentRewardChangeEventMessage(this.TournamentId);

			if(!_rewardItems.CollectRewards(changeEvent.SetRewards))
				return false;

			changeEvent.QueueEvent();
			return true;
		}
		#endregion
	}
}
