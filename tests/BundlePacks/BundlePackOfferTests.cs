/*
 * Checks that the game context offers the best pack the player qualifies for, counts that offer
 * and sends a shown-pack event. Pack 5 qualifies. Pack 6 needs pack 5 to have been offered once
 * already, and pack 7 needs level 10. The player is level 3 with no past offers, so pack 5 is
 * expected.
 */
using System.Linq;
using Belsavel.BundlePacks;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Tests.Start;
using Xunit;

namespace Belsavel.Tests.BundlePacks
{
	public class BundlePackOfferTests
	{
		static BundlePackMessage Pack(int id, int priority)
		{
			return new BundlePackMessage
			{
				bundleId = id, productId = "bundle_" + id, priority = priority,
				startTime = TimeUtils.Now - 60, endTime = TimeUtils.Now + 3600, duration = 600,
				minLevel = 1, maxLevel = 50,
				criteria = new BundlePackCriteriaMessage { NonPayer = true },
			};
		}

		/// <summary>
		/// Wraps a message so the context can carry it under a key.
		/// </summary>
		static SelfDescribingProtobufMessage Entry(ProtobufMessage message)
		{
			return new SelfDescribingProtobufMessage(message);
		}

		[Fact]
		public void TheGameContextOffersTheBestPackThePlayerQualifiesForCountsTheOfferAndTellsTheServer()
		{
			ChangeEventController server = StartHelpers.StartControllers(0);
			GameContextController store = server.gameContext;
			// The models and the manager joined as AppGameContextModelLoader joins them.
			UserInfo.Instance.InitGameContextModel(store, "UserInfo", CacheDataType.User);
			GameContextModel<BundlePacksInfoMessage, BundlePacksInfo>.Instance.InitGameContextModel(store, "BundlePacksInfo", CacheDataType.System, true);
			GameContextModel<UserBundlePackOfferCountListMessage, UserBundlePackOfferCountManager>.Instance.InitGameContextModel(store, "UserBundlePackOfferCountList", CacheDataType.User);
			BundlePacksManager.Instance.Initialize(new AppBundlePackStrategy());
			// Pack 6 outranks pack 5, priority 9 against 1.
			BundlePackMessage second = Pack(6, 9);
			second.criteria.offerCountRequirements = new IntToIntDictionaryMessage();
			// Pack 6 requires an offer count of 1 for pack 5; the player's empty count list gives
			// 0.
			second.criteria.offerCountRequirements.data[5] = 1;
			var packs = new BundlePacksDictionaryMessage();
			packs.data[5] = Pack(5, 1);
			packs.data[6] = second;
			packs.data[7] = Pack(7, 20);
			// Pack 7 has the top priority, 20, but its level floor of 10 is above the player's 3.
			packs.data[7].minLevel = 10;
			var context = new GameContextMessage();
			context.ChangeEventVersion = 1;
			context.keys = new[] { "UserInfo", "UserBundlePackOfferCountList", "BundlePacksInfo" };
			context.values = new[]
			{
				Entry(new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { level = 3 } }),
				Entry(new UserBundlePackOfferCountListMessage { values = new UserBundlePackOfferCountMessage[0] }),
				Entry(new BundlePacksInfoMessage { bundlePacks = packs }),
			};

			// Serialized and applied as a server update, the path a real reply takes.
			store.UpdateFromServer(ProtobufMessage.Serialize(context));

			var shown = Assert.IsType<ShownPackChangeEventMessage>(server.ChangeEvents.ToArray().Single());
			Assert.Equal(5, shown.packId);
			// Offering pack 5 raises its offer count from 0 to 1.
			Assert.Equal(1, UserBundlePackOfferCountManager.Instance.OfferCountFor(5));
			Assert.True(BundlePacksManager.Instance.ShouldShowBundlePack());
			// The manager's product id is that of pack 5.
			Assert.Equal("bundle_5", BundlePacksManager.Instance.ProductId);
		}
	}
}
