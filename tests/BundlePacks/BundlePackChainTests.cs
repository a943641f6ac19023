/*
 * Checks which bundle pack the game context offers when a chain pack depends on buying another
 * pack. Each case starts fresh controllers, binds the user, pack and offer-count models and the
 * pack manager to the store, and applies one serialized context message. The offered pack is read
 * from the single change event the server side records.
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
	public class BundlePackChainTests
	{
		/// <summary>
		/// Pack flag marking a chain pack.
		/// </summary>
		const int kChainFlag = 4;
		/// <summary>
		/// Flag on the player's current pack that marks it as bought.
		/// </summary>
		const int kPurchasedFlag = 1;

		/// <summary>
		/// A pack on sale from a minute ago to an hour ahead, for levels 1 to 50 and non-payers.
		/// </summary>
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
		/// Pack 5, and chain pack 8 (higher priority) that only a purchase of pack 5 unlocks; the
		/// player's current pack as given. Returns the pack the game context offers.
		/// </summary>
		static int OfferedPack(UserBundlePackMessage current)
		{
			ChangeEventController server = StartHelpers.StartControllers(0);
			GameContextController store = server.gameContext;
			UserInfo.Instance.InitGameContextModel(store, "UserInfo", CacheDataType.User);
			GameContextModel<BundlePacksInfoMessage, BundlePacksInfo>.Instance.InitGameContextModel(store, "BundlePacksInfo", CacheDataType.System, true);
			GameContextModel<UserBundlePackOfferCountListMessage, UserBundlePackOfferCountManager>.Instance.InitGameContextModel(store, "UserBundlePackOfferCountList", CacheDataType.User);
			BundlePacksManager.Instance.Initialize(new AppBundlePackStrategy());
			var packs = new BundlePacksDictionaryMessage();
			packs.data[5] = Pack(5, 1);
			packs.data[8] = Pack(8, 9);
			// Pack 8 has the higher priority, 9 against 1, so it is offered whenever it is
			// allowed.
			packs.data[8].flags = kChainFlag;
			// Pack 8 requires an earlier purchase of pack 5.
			packs.data[8].criteria.previousPurchaseIds = new[] { 5 };
			var context = new GameContextMessage();
			context.ChangeEventVersion = 1;
			context.keys = new[] { "UserInfo", "UserBundlePackOfferCountList", "BundlePacksInfo" };
			context.values = new[]
			{
				new SelfDescribingProtobufMessage(new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { level = 3 } }),
				new SelfDescribingProtobufMessage(new UserBundlePackOfferCountListMessage { values = new UserBundlePackOfferCountMessage[0] }),
				new SelfDescribingProtobufMessage(new BundlePacksInfoMessage { bundlePacks = packs, userBundlePack = current }),
			};

			// The context goes through serialization and UpdateFromServer, the same path as a
			// server reply.
			store.UpdateFromServer(ProtobufMessage.Serialize(context));

			// Exactly one change event must have been recorded, and it names the shown pack.
			return Assert.IsType<ShownPackChangeEventMessage>(server.ChangeEvents.ToArray().Single()).packId;
		}

		[Fact]
		public void APlayerWithoutAPackIsNotOfferedAChainPackButGetsTheOtherOne()
		{
			// With no current pack, pack 8's purchase rule fails and pack 5 is offered.
			Assert.Equal(5, OfferedPack(null));
		}

		[Fact]
		public void BuyingThePackAChainNamesUnlocksTheChainPackOnceThatOfferIsOver()
		{
			// Pack 5 was bought and its offer ended 10 seconds ago, so chain pack 8 is offered.
			Assert.Equal(8, OfferedPack(new UserBundlePackMessage { bundleId = 5, endTime = TimeUtils.Now - 10, bundleFlags = kPurchasedFlag }));
		}
	}
}
