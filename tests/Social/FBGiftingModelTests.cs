/*
 * Drives the gifting model singleton through asking friends for items, accepting gifts and
 * requests, ignoring requests and sending gifts. It reads the results back from the change-event
 * queue and from the model's own lists. Each test calls Start first, which brings up the
 * controllers and loads the friends playing the game into a game-context store, so the model can
 * tell friends 11 and 12 apart from anyone else. Callbacks write into locals that start at values
 * the model is not expected to report, such as -1, so an assertion shows whether the callback ran
 * at all.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Items;
using Belsavel.Game.PowerUps;
using Belsavel.Game.Social.ChangeEvent;
using Belsavel.Items;
using Belsavel.Game.Social;
using Belsavel.Social;
using Belsavel.Social.ChangeEvents;
using Belsavel.Tests.Start;
using Xunit;

namespace Belsavel.Tests.Social
{
	public class FBGiftingModelTests
	{
		/// <summary>
		/// The change-event controller, the friends Ann (11) and Bob (12) playing the game, and the
		/// gifting model with the game's change-event factory, as the game-context loader sets them.
		/// </summary>
		static ChangeEventController Start(out FBGiftingModel model)
		{
			// Starting at change-event version 0 gives each test a fresh controller whose queue
			// the assertions read.
			ChangeEventController controller = StartHelpers.StartControllers(0);
			var store = new GameContextStore();
			// The final true registers the friends model the way the game-context loader does; the
			// friend data reaches it only through the store's Send under this same key.
			GameContextModel<FacebookFriendPlayingGameDictionaryMessage, FacebookFriendsPlayingGame>.Instance.InitGameContextModel(store, "FacebookFriendsPlayingGame", CacheDataType.System, true);
			var friends = new FacebookFriendPlayingGameDictionaryMessage();
			friends.data["11"] = new FacebookFriendPlayingGameMessage { name = "Ann" };
			friends.data["12"] = new FacebookFriendPlayingGameMessage { name = "Bob" };
			store.Send("FacebookFriendsPlayingGame", friends);
			model = FBGiftingModel.Instance;
			// The model builds its change events with this factory, and every test here expects
			// the game's event types in the queue.
			model.changeEventFactory = new AppFBGiftingModelChangeEventFactory();
			return controller;
		}

		[Fact]
		public void AskingFriendsForAnItemQueuesOneRequestEventAndHoldsThoseFriendsBackForTheTimeLimit()
		{
			FBGiftingModel model;
			ChangeEventController controller = Start(out model);
			int asked = -1;

			// "99" is not in the friends data, so only "11" is asked: the count callback gets 1
			// and the event lists just "11".
			model.SendRequests(new[] { "11", "99" }, 3600, 7, count => asked = count);

			Assert.Equal(1, asked);
			var sent = Assert.IsType<SendRequestChangeEventMessage>(Assert.Single(controller.ChangeEvents.ToArray()));
			Assert.Equal(new[] { "11" }, sent.fbuids);
			Assert.Equal(7, sent.itemId);
			// Friend 11 is held back after being asked, so only Bob remains available.
			IFBUserProfile available = Assert.Single(model.AvailableFriendsPlayingGame());
			Assert.Equal("12", available.Fbuid);
			Assert.Equal("Bob", available.Fullname);
		}

		[Fact]
		public void AcceptingAGiftGivesItsCoinsAndTellsTheServerWhatWasGiven()
		{
			FBGiftingModel model;
			ChangeEventController controller = Start(out model);
			// The wallet and the gift items live in a store of their own; the gifting model
			// reaches them through the currency manager factory and the item factory.
			var store = new GameContextStore();
			var wallet = new CurrencyManager();
			wallet.InitGameContextModel(store);
			CurrencyManagerFactory.SetCurrencyManager(wallet);
			var gifts = new SocialGiftItemList();
			ItemFactory.RegisterItemList<ISocialGiftAppItem>(gifts);
			ItemFactory.RegisterNullObject<IAppItem>(NullAppItem.Instance);
			gifts.InitGameContextModel(store, "SocialGiftItemList", CacheDataType.SDV);
			// Item 8 carries a reward group of 100 in currency 1, which the wallet and the
			// collection event are expected to show after accepting.
			store.Send("SocialGiftItemList", new AppItemListMessage { values = new[] {
				new AppItemMessage { baseItem = new ItemMessage { itemId = 8 }, currencyRewardGroup = new GameCurrencyAmountGroupMessage(1, 100) },
			} });
			IPowerUpHandler powerUps = RandomPowerUpGenerator.DefaultPowerUpHandler;
			// The default power-up handler is cleared only around the accept call and put back
			// right after it, so the tests that follow see the handler they had.
			RandomPowerUpGenerator.DefaultPowerUpHandler = null;
			// The gift goes straight into the model's received list; its senderProfileId "p11" is
			// what the collection event should report as profileId.
			model.ReceivedGifts.Add(new GiftMessage { giftId = "g1", itemId = 8, senderProfileId = "p11" });
			int collected = -1;

			// Only the gift id list, the "Accept" string and the success callback are given; the
			// other arguments are null.
			model.AcceptGifts(new[] { "g1" }, null, null, "Accept", null, count => collected = count, null);
			RandomPowerUpGenerator.DefaultPowerUpHandler = powerUps;

			Assert.Equal(1, collected);
			Assert.Equal(100, wallet.GetUserCurrency(1).Amount);
			var collect = Assert.IsType<AppCollectGiftChangeEventMessage>(Assert.Single(controller.ChangeEvents.ToArray()));
			AppGiftCollectionMessage given = Assert.Single(collect.giftCollections);
			Assert.Equal("g1", given.giftId);
			Assert.Equal("p11", given.profileId);
			Assert.Equal(8, given.giftItemId);
			Assert.Equal(100, Assert.Single(given.currencyRewarded.currencyAmounts).amount);
			// Accepting takes the gift off the received list.
			Assert.Empty(model.ReceivedGifts);
		}

		[Fact]
		public void AFriendAskedWithNoTimeLimitIsOfferedAgainAtOnce()
		{
			FBGiftingModel model;
			Start(out model);

			// A time limit of 0 holds nobody back, so both friends stay available; no callback is
			// passed here.
			model.SendRequests(new[] { "11" }, 0, 7, null);

			Assert.Equal(2, model.AvailableFriendsPlayingGame().Count);
		}

		[Fact]
		public void AcceptingARequestQueuesTheRequestAndTheAskingFriendAndTakesItOffTheList()
		{
			FBGiftingModel model;
			ChangeEventController controller = Start(out model);
			model.ReceivedRequests.Add(new ReceivedRequestMessage { requestId = "r1", itemId = 7, senderProfileId = "p11" });
			int accepted = -1;

			// The failure callback writes -2, so a failing accept would show as -2 instead of the
			// expected 1.
			model.AcceptRequests(new List<string> { "r1" }, null, "Accept", null, count => accepted = count, () => accepted = -2);

			Assert.Equal(1, accepted);
			var accept = Assert.IsType<AcceptRequestChangeEventMessage>(Assert.Single(controller.ChangeEvents.ToArray()));
			Assert.Equal(new[] { "r1" }, accept.requestIds);
			// The profile id in the event comes from the request's senderProfileId.
			Assert.Equal(new[] { "p11" }, accept.profileIds);
			Assert.Empty(model.ReceivedRequests);
		}

		[Fact]
		public void AcceptingAnUnknownRequestFailsAndQueuesNothing()
		{
			FBGiftingModel model;
			ChangeEventController controller = Start(out model);
			bool failed = false;

			// "gone" was never added to ReceivedRequests, so the failure callback runs and no
			// event is queued.
			model.AcceptRequests(new List<string> { "gone" }, null, "Accept", null, count => { }, () => failed = true);

			Assert.True(failed);
			Assert.True(controller.ChangeEvents.IsEmpty);
		}

		[Fact]
		public void IgnoringARequestQueuesTheIgnoreEventAndCountsIt()
		{
			FBGiftingModel model;
			ChangeEventController controller = Start(out model);
			// This request has no sender profile, and the ignore is still expected to go through.
			model.ReceivedRequests.Add(new ReceivedRequestMessage { requestId = "r2", itemId = 7 });
			int ignored = -1;

			// Unknown ids are passed over: of "r2" and "gone" only "r2" is counted and sent.
			model.IgnoreRequests(new List<string> { "r2", "gone" }, count => ignored = count);

			Assert.Equal(1, ignored);
			var ignore = Assert.IsType<IgnoreRequestChangeEventMessage>(Assert.Single(controller.ChangeEvents.ToArray()));
			Assert.Equal(new[] { "r2" }, ignore.requestIds);
		}

		[Fact]
		public void OnlyAFriendWhoPlaysTheGameCanBeGiven()
		{
			FBGiftingModel model;
			ChangeEventController controller = Start(out model);
			// Gifting is tested while logged in as 1001; the login result is set before Login so
			// that call succeeds.
			Facebook.Unity.FB.NextLoginResult = () => Facebook.Unity.FB.MakeLoginResult("1001");
			FacebookManager.Instance.Login();
			bool sentToFriend = false;
			bool sentToStranger = true;

			model.SendGift("12", 5, sent => sentToFriend = sent);
			// "99" is not a friend playing the game, so its callback should report false and queue
			// nothing; sentToStranger starts true so a callback that never ran cannot pass.
			model.SendGift("99", 5, sent => sentToStranger = sent);
			// The login state is static, so it is logged out and cleared here for the tests that
			// follow.
			Facebook.Unity.FB.LogOut();
			Facebook.Unity.FB.NextLoginResult = null;

			Assert.True(sentToFriend);
			Assert.False(sentToStranger);
			var gift = Assert.IsType<SendGiftChangeEventMessage>(Assert.Single(controller.ChangeEvents.ToArray()));
			Assert.Equal(new[] { "12" }, gift.fbuids);
		}
	}
}
