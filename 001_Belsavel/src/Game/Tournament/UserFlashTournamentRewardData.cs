/*
 * Wraps one flash tournament reward message, exposing its fields and splitting its team and
 * individual rewards into two item sets that share one power-up generator. CollectRewards merges
 * both sets and collects them together, filling a collect change event through its SetRewards
 * callback and queuing that event only when collection succeeds.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Rewards;
using Belsavel.Game.PowerUps;

namespace Belsavel.Game.Tournament
{
	class UserFlashTournamentRewardData : IUserFlashTournamentRewardData
	{
		UserFlashTournamentRewardMessage _message;
		UserTournamentRewardItems _teamRewardItems;
		UserTournamentRewardItems _individualRewardItems;

		public UserFlashTournamentRewardData(UserFlashTournamentRewardMessage message, IPowerUpGenerator powerUpGenerator)
		{
			_message = message;

			_teamRewardItems = new UserTournamentRewardItems(message.teamRewards, powerUpGenerator);
			_individualRewardItems = new UserTournamentRewardItems(message.individualRewards, powerUpGenerator);
		}

		#region IUserFlashTournamentRewardData Implementation
		public int BracketId { get { return _message.bracketId; } }
		public int Rank { get { return _message.rank; } }
		public bool IsWinningTeam { get { return _message.winningTeam; } }
		public string TournamentNameColor { get { return _message.innerShadowColor; } }
		public string TournamentName { get { return _message.name; } }
		public string TournamentNameTitle { get { return _message.title; } }
		public string RewardDescription { get { return _message.description; } }

	    public List<IReward> GetTeamRewardsForDisplay()
		{
			return _teamRewardItems.GetRewardsForDisplay();
		}

		public List<IReward> GetIndividualRewardsForDisplay()
		{
			return _individualRewardItems.GetRewardsForDisplay();
		}

		/// <summary>
		/// A failed collect returns false without queuing the event, and FlashTournamentManager
		/// then keeps the reward in its map; on success the event is queued before true is
		/// returned.
		/// </summary>
		public bool CollectRewards()
		{
			var changeEvent = new CollectFlashTournamentRewardChangeEventMessage(BracketId);

			var combined = UserTournamentRewardItems.CreateCombinedRewards(_teamRewardItems, _individualRewardItems);
			if(!combined.CollectRewards(changeEvent.SetRewards))
					return false;

			changeEvent.QueueEvent();
			return true;
		}
		#endregion
	}
}
