using System.Collections.Generic;
using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using Belsavel.Puzzle;
using Belsavel.Rewards;
using UnityEngine;

namespace Belsavel.Game.BingoEvents
{
	/// <summary>
	/// The app's side of a King of the Hill event (see <see cref="IKingOfTheHillEventDelegate"/>):
	/// an event of the event list is one when the server sends the player's King of the Hill
	/// progress for it. The player's lifetime points are kept on the device.
	/// </summary>
	public class KingOfTheHillEventDelegate : IKingOfTheHillEventDelegate
	{
		private const string kLifetimePointsKey = "KingOfTheHillLifetimePoints";

		/// <summary>
		/// Nothing is tracked while a game is played, so a quit during play leaves nothing to check.
		/// </summary>
		public void CheckUserMultitaskQuitDuringPlay()
		{
		}

		public bool IsKingOfTheHillEvent(ILimitedTimeEvent limitedTimeEvent)
		{
			return KingOfTheHillEventProgressDictionary.Instance.GetProgressByEventId(limitedTimeEvent.EventId) != null;
		}

		/// <summary>
		/// The crowning did not reach the server: the event's connection dialog, as a failed matchmaking shows.
		/// </summary>
		public void HandleEnthronementError()
		{
			LimitedTimeEventManager.Instance.AddConnectionDialogForEvent(LimitedTimeEventManager.Instance.ActiveEventUserIsEligibleFor());
		}

		public void SetUserLifetimePoints(int lifetimePoints)
		{
			PlayerPrefs.SetInt(kLifetimePointsKey, lifetimePoints);
		}

		public int GetUserLifetimePoints()
		{
			return PlayerPrefs.GetInt(kLifetimePointsKey, 0);
		}

		/// <summary>
		/// A puzzle item reward message holds no item, so there is no reward to make.
		/// </summary>
		public List<IReward> CreateItemRewardList(PuzzleItemRewardListMessage rewardMessage, bool applyItemRewards, List<int> multipliers)
		{
			return new List<IReward>();
		}

		/// <summary>
		/// The code holds no King of the Hill tutorial, so none is shown.
		/// </summary>
		public bool ShouldShowKingOfTheHillWorldMapTutorial()
		{
			return false;
		}

		public bool ShouldShowKingOfTheHillSpecialWorldTutorial()
		{
			return false;
		}

		public void ShowKingOfTheHillWorldMapTutorialIfNecessary()
		{
		}

		public void ShowKingOfTheHillSpecialWorldTutorialIfNecessary()
		{
		}

		public void TrackApplicationPause(bool pause)
		{
		}

		public void Dispose()
		{
		}
	}
}
