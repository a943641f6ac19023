using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Game.Items;
using Belsavel.GlobalEvent;
using Belsavel.Items;
using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.GlobalEvents;
using Belsavel.Rewards;

namespace Belsavel.Game.BingoEvents
{
	/// <summary>
	/// The app's side of a global event (see <see cref="IGlobalEventDelegate"/>): an event of the
	/// event list is global when the server sends the player's global-event progress for it; it is
	/// a community event when that progress puts the player in a team, else a personal one. Points
	/// earned in a match are added to the progress when gained and sent to the server.
	/// </summary>
	public class GlobalEventDelegate : IGlobalEventDelegate
	{
		private int _pointsEarnedInGame;
		private int _pointsEarnedInMatch;
		private int _pointsMultiplier = 1;

		public int GlobalEventPointsEarnedInGame { get { return _pointsEarnedInGame; } }
		public int GlobalEventPointsEarnedInMatch { get { return _pointsEarnedInMatch; } }
		public int GlobalEventPointsMultiplier { get { return _pointsMultiplier; } }

		public bool IsGlobalEvent(ILimitedTimeEvent limitedTimeEvent)
		{
			return GlobalEventProgressDictionary.Instance.GetProgressByEventId(limitedTimeEvent.EventId) != null;
		}

		public GlobalEventType GlobalEventEventTypeByEventId(int eventId)
		{
			GlobalEventProgress progress = GlobalEventProgressDictionary.Instance.GetProgressByEventId(eventId);
			return progress != null && progress.TeamId > 0 ? GlobalEventType.EventTypeCommunity : GlobalEventType.EventTypePersonal;
		}

		/// <summary>
		/// The code holds no global event dialog (no view or prefab names one), so there is nothing to show.
		/// </summary>
		public void ShowGlobalEventDialog(int eventId)
		{
		}

		public void GainGlobalEventPoints()
		{
			GlobalEventProgress progress = GlobalEventManager.Instance.GetCurrentGlobalEventProgress();
			progress.AddPoints(_pointsEarnedInMatch);
			_pointsEarnedInGame += _pointsEarnedInMatch;
			_pointsEarnedInMatch = 0;
			GlobalEventManager.Instance.GrantThresholdRewards(progress);
			ChangeEventController.Instance.AddChangeEvent(new SendClientGlobalEventProgressStateChangeEventMessage(progress.EventProgressMessage.Clone()));
		}

		/// <summary>
		/// Items have no reward of their own: when asked, the quantities (times their multipliers)
		/// are stored with the player's items here, and the list holds no reward to apply again.
		/// </summary>
		public List<IReward> CreateItemRewardList(ItemQuantityListMessage rewardMessage, bool applyItemRewards, List<int> multipliers)
		{
			for (int i = 0; applyItemRewards && rewardMessage != null && rewardMessage.values != null && i < rewardMessage.values.Length; i++)
			{
				int multiplier = multipliers != null && i < multipliers.Count ? multipliers[i] : 1;
				Singleton<AppUserItemManager>.Instance.Store(rewardMessage.values[i].itemId, rewardMessage.values[i].quantity * multiplier);
			}
			return new List<IReward>();
		}

		public bool TryUpdatePointsMultiplier(int newMultiplier)
		{
			if (newMultiplier == _pointsMultiplier)
			{
				return false;
			}
			_pointsMultiplier = newMultiplier;
			return true;
		}

		/// <summary>
		/// The code holds no threshold rewards dialog; the rewards are applied by the manager.
		/// </summary>
		public void ShowThresholdRewardsDialog(List<IReward> rewards, int prizeNumber)
		{
		}

		/// <summary>
		/// Each match earns the current multiplier's points; the data holds no other value for a
		/// special match.
		/// </summary>
		public void IncrementGlobalEventPointsEarnedInMatch(bool isNormalMatchedWithSpecial)
		{
			_pointsEarnedInMatch += _pointsMultiplier;
		}

		/// <summary>
		/// The data holds no multiplier per tier: every tier has the current one.
		/// </summary>
		public int GetGlobalEventMultiplierForTier(int tier)
		{
			return _pointsMultiplier;
		}

		public void Dispose()
		{
		}
	}
}
