/*
 * Checks the daily bonus end to end, and the part that comes from collections. In the started app,
 * the due bonus dialog shows behind the new goal dialog. Claiming it adds the shown amount to the
 * tickets currency, queues one claim change event, records the claim time and closes the dialog,
 * leaving the HUD timer running. Separately, context data from the server makes complete room
 * collections add their daily ticket rewards to the initial bonus.
 */
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.Collectibles;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class DailyBonusTests
	{
		[Fact]
		public void TheDueBonusShowsAtTheStartAndClaimingPaysTheTicketsAndTellsTheServer()
		{
			using (var app = new StartedApp())
			{
				// The week's event (closed on the world map) and the new goal show first; the bonus waits behind them.
				app.Press("AchievementNewGoalDialog/CloseButton");
				DailyBonusView dialog = Object.FindObjectOfType<DailyBonusView>();
				Assert.NotNull(dialog);
				// The reward label gives the expected bonus, so the test does not depend on the
				// configured amount.
				int bonus = int.Parse(dialog.transform.Find("Reward/Amount").GetComponent<FontController>().text);
				ICurrencyAmount tickets = CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(AppConstants.Instance.TicketsCurrencyId);
				long before = tickets.Amount;
				// Taken before the claim so the recorded bonus time can be bounded between this
				// time and the time afterwards.
				long claimed = TimeUtils.Now;

				app.Press("DailyBonusWatchtoEarnDialog/ClaimButton");

				Assert.Equal(before + bonus, CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(AppConstants.Instance.TicketsCurrencyId).Amount);
				Assert.Single(ChangeEventController.Instance.ChangeEvents.ToArray().OfType<ClaimDailyBonusChangeEventMessage>());
				Assert.InRange(AppUserInfo.Instance.PrevSpecialBonusTime, claimed, TimeUtils.Now);
				// The reward items fly to the ticket icon and close the dialog; the HUD waits for the next bonus.
				Assert.True(app.FramesUntil(() => Object.FindObjectOfType<DailyBonusView>() == null, 60));
				Assert.NotEqual("00:00:00", Object.FindObjectOfType<Belsavel.Game.Lobby.LobbyHUDView>().transform.Find("MoreTickets/Timer").GetComponent<FontController>().text);
			}
		}

		static CollectionRewardMessage DailyTickets(int roomId, int tickets)
		{
			return new CollectionRewardMessage { roomId = roomId, isDailyReward = true, currencyRewardAmountGroup = new GameCurrencyAmountGroupMessage(4, tickets) };
		}

		[Fact]
		public void TheDailyRewardsOfCompleteCollectionsAddToTheBonus()
		{
			var constants = new AppConstantsMessage();
			constants.ticketsCurrencyId = 4;
			constants.initialDailyBonus = 500;
			// A lobby app built on hand-made constants: tickets are currency 4 and the initial
			// bonus is 500.
			var app = new LobbyApp(constants, new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage() });
			try
			{
				// Room 4's collection (25 collectibles) is complete, room 5's is not: room 4's daily
				// reward adds to the bonus.
				var collections = new UserRoomCollectionListMessage { values = new[] {
					new UserRoomCollectionMessage { roomId = 4, ownedCollectionMask = (1 << 25) - 1 },
					new UserRoomCollectionMessage { roomId = 5, ownedCollectionMask = 3 },
				} };
				var context = new GameContextMessage();
				// Keys and values pair up by position: the collection list goes under
				// UserRoomCollectibles and the rewards go under DailyBonusCollectionReward.
				context.keys = new[] { "UserRoomCollectibles", "DailyBonusCollectionReward" };
				context.values = new[]
				{
					new SelfDescribingProtobufMessage(collections),
					new SelfDescribingProtobufMessage(new CollectionRewardListMessage { values = new[] { DailyTickets(4, 200), DailyTickets(5, 300) } }),
				};
				Object.FindObjectOfType<GameContextController>().UpdateFromServer(ProtobufMessage.Serialize(context));

				Assert.Equal(200, new DailyBonusModel().CollectionBonusAmount);
				// Only room 4's 200 counts, so the reward is 500 plus 200, which gives 700.
				Assert.Equal(700, new DailyBonusModel().RewardAmount);
			}
			finally
			{
				app.Stop();
			}
		}
	}
}
