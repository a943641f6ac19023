/*
 * Checks that a chest opened during an active Words-of-the-Week event pays a letter the event's
 * task still needs, and that the task records it. The test starts a lobby app and feeds the event,
 * the player's progress and one key into the game context as a single server update. It then
 * builds a one-chest manager with the event's payout modifier and opens it. The app is stopped in
 * finally, so its shared state does not reach other tests.
 */
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.BingoEvents;
using Belsavel.Game.MysteryChest;
using Belsavel.LimitedTimeEvents;
using Belsavel.Tests.Game;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Rewards
{
	/// <summary>
	/// An event payout a chest drops during a limited-time event, made into its reward by the app's
	/// reward factory (AppRewardFactory, set by the app's loader).
	/// </summary>
	public class EventPayoutRewardTests
	{
		const int kRoom = 101;
		const int kKeys = 2;

		[Fact]
		public void AChestDuringAWordsOfTheWeekEventGivesALetterTheEventsTaskStillNeeds()
		{
			var app = new LobbyApp(new AppConstantsMessage(), new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage() });
			try
			{
				int now = (int)TimeUtils.Now;
				// The event started a minute ago and ends in an hour, so it is running when the
				// chest opens.
				var words = new BingoEventMessage
				{
					eventMessage = new LimitedTimeEventMessage { eventId = 7, startTime = now - 60, endTime = now + 3600, minLevel = 1 },
					maxChestPayoutPerGame = -1,
					tasks = new[]
					{
						new BingoEventTaskMessage
						{
							taskMessage = new LimitedTimeEventTaskMessage { taskId = 0, taskType = (int)EventTaskType.WordsOfTheWeek },
							nonPayerDropRate = 100,
							payoutsNeeded = new[] { "B", "I" },
							payoutsOwned = new List<string> { "B" },
							wordsOfWeekSentence = "BI",
						},
					},
				};
				var context = new GameContextMessage();
				// A player who has seen the event's intro, with a key for the round's chest.
				context.keys = new[] { "EventProgress", "BingoEventList", "UserGameCurrencyList" };
				context.values = new[]
				{
					new SelfDescribingProtobufMessage(new LimitedTimeEventProgressListMessage { values = new[] { new LimitedTimeEventProgressMessage { eventId = 7, eventDialogSeenFlag = (int)LimitedTimeEventDialogSeenState.DialogSeenStateIntro } } }),
					new SelfDescribingProtobufMessage(new BingoEventListMessage { values = new[] { words } }),
					new SelfDescribingProtobufMessage(new UserGameCurrencyListMessage { values = new[] { new GameCurrencyAmountMessage(kKeys, 1) } }),
				};
				// Serializing the context and passing it through UpdateFromServer loads the data
				// the same way a server response would.
				Object.FindObjectOfType<GameContextController>().UpdateFromServer(ProtobufMessage.Serialize(context));
				// The round's chests, as BingoGame joins them with the event's payout modifier.
				var payout = new MysteryChestPayoutMessage { weight = 1, rewardMessage = new MysteryChestPayoutRewardMessage { rewardedExperience = 5 } };
				// One chest and one key in the wallet, so the keys package opens exactly this
				// chest.
				var chests = new MysteryChestManager(1, kRoom, new IMysteryChestPayout[] { new MysteryChestPayout(payout) }, kKeys, 3, 50, CurrencyManagerFactory.GetCurrencyManager(), ChangeEventController.Instance);
				chests.AddPayoutModifier(new BingoEventsMysteryChestPayoutModifier());

				MysteryChestPackageRewards rewards = chests.OpenChestPackage(chests.GetKeysMysteryChestPackage());

				var letter = Assert.Single(rewards.Rewards.OfType<WordsOfTheWeekReward>());
				Assert.Equal("I", letter.DisplayText());
				var task = (BingoEventTask)LimitedTimeEventManager.Instance.EventWithId(7).GetTaskAtIndex(0);
				// The task's owned list grows to B and I, so the letter is recorded on the task
				// and not only shown.
				Assert.Equal(new[] { "B", "I" }, task.PayoutsOwned);
			}
			finally
			{
				app.Stop();
			}
		}
	}
}
