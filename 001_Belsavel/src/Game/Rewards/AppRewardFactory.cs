/*
 * Wraps another IRewardFactory and extends its output. The wrapped factory's rewards come first.
 * When the descriptor is an IAppRewardDescriptor, the factory appends a collectible reward, one
 * PowerUpReward per power-up quantity and, for a bingo-event payout, a task-specific reward.
 */
using Belsavel.Game.BingoEvents;
using Belsavel.LimitedTimeEvents;
using Belsavel.Rewards;
using System.Collections.Generic;

namespace Belsavel.Game.Rewards
{
	public class AppRewardFactory : IRewardFactory
	{
		private IRewardFactory _rewardFactory;

		public AppRewardFactory(IRewardFactory rewardFactory)
		{
			_rewardFactory = rewardFactory;
		}

		public List<IReward> MakeRewardsWithDescriptor(IRewardDescriptor descriptor)
		{
			var rewards = _rewardFactory.MakeRewardsWithDescriptor(descriptor);

			var appDescriptor = descriptor as IAppRewardDescriptor;

			// Descriptors that are not app descriptors get the wrapped factory's list unchanged.
			if (appDescriptor == null)
			{			
				return rewards;
			}

			
			if (appDescriptor.Collectible != null)
			{
				var reward = new CollectibleReward(appDescriptor.Collectible);
				rewards.Add(reward);
			}

			// PowerUpQuantities must not be null here; AppRewardDescriptor's constructors set it
			// to an empty array.
			for (int i = 0; i < appDescriptor.PowerUpQuantities.Length; ++i)
			{
				var reward = new PowerUpReward(appDescriptor.PowerUpQuantities[i]);
				rewards.Add(reward);
			}

            var bingoEvent = appDescriptor.BingoEventPayout;
            // An eventId above zero marks a payout; the event's task type then picks the reward,
            // and task types other than the two checked add nothing.
            if (bingoEvent.eventId > 0)
            {
                var ev = LimitedTimeEventManager.Instance.EventWithId(appDescriptor.BingoEventPayout.eventId);
                var task = ev.GetTaskAtIndex(appDescriptor.BingoEventPayout.taskId);

                if (task.TaskType == (int)EventTaskType.WordsOfTheWeek)
                {
                    var reward = new WordsOfTheWeekReward(appDescriptor.BingoEventPayout);
                    rewards.Add(reward);
                }

                else if (task.TaskType == (int)EventTaskType.MysteryPuzzle)
                {
                    var reward = new MysteryPuzzleReward(appDescriptor.BingoEventPayout);
                    rewards.Add(reward);
                }
            }

			return rewards;
		}
	}
}
