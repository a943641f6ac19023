using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Collectibles;
using Belsavel.Tests.Game;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Collectibles
{
	public class DailyCollectionRewardTests
	{
		static CollectionRewardMessage DailyTickets(int roomId, int tickets)
		{
			return new CollectionRewardMessage { roomId = roomId, isDailyReward = true, currencyRewardAmountGroup = new GameCurrencyAmountGroupMessage(4, tickets) };
		}

		[Fact]
		public void The_daily_bonus_adds_the_daily_rewards_of_the_rooms_whose_collection_is_complete()
		{
			var constants = new AppConstantsMessage();
			constants.ticketsCurrencyId = 4;
			constants.initialDailyBonus = 500;
			var app = new LobbyApp(constants, new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage() });
			try
			{
				// Room 4's collection (25 collectibles) is complete, room 5's is not.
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
				dialog.OnClaimTapped();
				Engine.Run(2);

				Assert.Equal(700, CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(4).Amount);
			}
			finally
			{
				app.Stop();
			}
		}
	}
}
