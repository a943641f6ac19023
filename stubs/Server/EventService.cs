// Part of the stand-in for the game's server (Storm, see GameServer): what it does for the bingo events.
using System.Collections.Generic;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.Game.BingoEvents;
using Belsavel.Game.MysteryChest;
using Belsavel.Game.MysteryChest.ChangeEvents;
using Belsavel.LimitedTimeEvents;

namespace Belsavel.Stubs.Server
{
	/// <summary>
	/// The server's part in the bingo events: the player's progress ("EventProgress": the dialogs
	/// seen, each one it was told of kept, the current task) follows the seen-state and
	/// task-finished change events, the event pieces won from chests join the task's owned payouts
	/// ("BingoEventList"), and the collection of a completed event's rewards is answered with the
	/// event's id.
	/// </summary>
	public static class EventService
	{
		public static void Apply(Seed seed, IChangeEvent changeEvent)
		{
			var seen = changeEvent as EventStateFinishedChangeEventMessage;
			if (seen != null)
			{
				LimitedTimeEventProgressMessage progress = Progress(seed, seen.eventId);
				progress.eventDialogSeenFlag |= seen.eventDialogSeenState;
				progress.lastEventDialogSeenTime = (int)Belsavel.Core.TimeUtils.Now;
			}
			var finished = changeEvent as EventTaskFinishedChangeEventMessage;
			if (finished != null)
				Progress(seed, finished.eventId).currentTaskId = finished.taskIndex + 1;
			var chests = changeEvent as OpenChestsChangeEventMessage;
			if (chests != null && chests.payoutRewards != null)
				foreach (MysteryChestPayoutRewardMessage payout in chests.payoutRewards)
					if (payout.eventRewards != null && payout.eventRewards.payoutsEarned != null)
						AddPayouts(seed, payout.eventRewards);
		}

		/// <summary>The answer's call result for the requests the events own, or null.</summary>
		public static CallResultMessage Answer(IAPIRequest request)
		{
			var collect = request as CollectEventCompletedRewardsMessage;
			if (collect == null)
				return null;
			var response = new CollectEventCompletedRewardsResponseMessage();
			response.eventId = collect.eventId;
			var result = new CallResultMessage();
			result.returnMessage = new SelfDescribingProtobufMessage(response);
			return result;
		}

		static LimitedTimeEventProgressMessage Progress(Seed seed, int eventId)
		{
			var list = seed.Model("EventProgress") as LimitedTimeEventProgressListMessage;
			// A seed without events keeps no progress.
			if (list == null)
				return new LimitedTimeEventProgressMessage();
			var values = new List<LimitedTimeEventProgressMessage>(list.values ?? new LimitedTimeEventProgressMessage[0]);
			foreach (LimitedTimeEventProgressMessage progress in values)
				if (progress.eventId == eventId)
					return progress;
			var added = new LimitedTimeEventProgressMessage();
			added.eventId = eventId;
			values.Add(added);
			list.values = values.ToArray();
			return added;
		}

		static void AddPayouts(Seed seed, BingoEventPayoutRewardsMessage rewards)
		{
			var events = seed.Model("BingoEventList") as BingoEventListMessage;
			if (events == null)
				return;
			foreach (BingoEventMessage bingoEvent in events.values)
				if (bingoEvent.eventMessage.eventId == rewards.eventId && rewards.taskId < bingoEvent.tasks.Length)
				{
					BingoEventTaskMessage task = bingoEvent.tasks[rewards.taskId];
					if (task.payoutsOwned == null)
						task.payoutsOwned = new List<string>();
					task.payoutsOwned.AddRange(rewards.payoutsEarned);
				}
		}
	}
}
