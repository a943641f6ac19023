/*
 * Declares what a King of the Hill event needs from the app. That covers the event test, handling
 * an enthronement error, and reading and writing lifetime points. It also covers building reward
 * lists from puzzle item reward messages, two tutorials and pause tracking. It extends
 * IDisposable, so its owner must dispose it.
 */
using System;
using System.Collections.Generic;
using Belsavel.Puzzle;
using Belsavel.Rewards;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
	/// <summary>
	/// The app's side of a King of the Hill event, which KingOfTheHillEventManager forwards to.
	/// </summary>
	public interface IKingOfTheHillEventDelegate : IDisposable
	{
		void CheckUserMultitaskQuitDuringPlay();
		bool IsKingOfTheHillEvent(ILimitedTimeEvent limitedTimeEvent);
		void HandleEnthronementError();
		void SetUserLifetimePoints(int lifetimePoints);
		int GetUserLifetimePoints();
		List<IReward> CreateItemRewardList(PuzzleItemRewardListMessage rewardMessage, bool applyItemRewards, List<int> multipliers);
		bool ShouldShowKingOfTheHillWorldMapTutorial();
		bool ShouldShowKingOfTheHillSpecialWorldTutorial();
		void ShowKingOfTheHillWorldMapTutorialIfNecessary();
		void ShowKingOfTheHillSpecialWorldTutorialIfNecessary();
		void TrackApplicationPause(bool pause);
	}
}
