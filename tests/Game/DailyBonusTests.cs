using System.Linq;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.Collectibles;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class DailyBonusTests
	{
		static CollectionRewardMessage DailyTickets(int roomId, int tickets)
		{
			return new CollectionRewardMessage { roomId = roomId, isDailyReward = true, currencyRewardAmountGroup = new GameCurrencyAmountGroupMessage(4, tickets) };
		}

		[Fact]
		public void TheDueBonusWithTheDailyRewardsOfCompleteCollectionsShowsInTheLobbyAndClaimingPaysTheTicketsAndTellsTheServer()
		{
			var constants = new AppConstantsMessage();
			constants.ticketsCurrencyId = 4;
			constants.initialDailyBonus = 500;
			constants.dailyBonusInterval = 1000;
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
				context.keys = new[] { "UserRoomCollectibles", "DailyBonusCollectionReward" };
				context.values = new[]
				{
					new SelfDescribingProtobufMessage(collections),
					new SelfDescribingProtobufMessage(new CollectionRewardListMessage { values = new[] { DailyTickets(4, 200), DailyTickets(5, 300) } }),
				};
				Object.FindObjectOfType<GameContextController>().UpdateFromServer(ProtobufMessage.Serialize(context));
				app.Start();
				DailyBonusView dialog = Assert.Single(app.canvas.GetComponentsInChildren<DailyBonusView>());
				Assert.Equal("700", dialog.transform.Find("Reward/Amount").GetComponent<FontController>().text);

				long claimed = TimeUtils.Now;
				dialog.OnClaimTapped();
				Engine.Run(2);

				Assert.Equal(700, CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(4).Amount);
				Assert.Single(ChangeEventController.Instance.ChangeEvents.ToArray().OfType<ClaimDailyBonusChangeEventMessage>());
				Assert.InRange(AppUserInfo.Instance.PrevSpecialBonusTime, claimed, TimeUtils.Now);
			}
			finally
			{
				app.Stop();
			}
		}
	}
}
