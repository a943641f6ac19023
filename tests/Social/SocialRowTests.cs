/*
 * Builds the received-gift and friend-request row views from their prefabs, configures them from
 * their row controllers and presses their buttons. It then checks the row text, the buttons, the
 * wallet, the change-event queue and the gifting model's lists. Start fills one store with gift
 * item 8 worth 100 coins, Ann's friend profile and the row strings, and wires the caller's wallet
 * in through the currency manager factory. The row text is built from these strings, so the
 * expected text depends on their format placeholders.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Items;
using Belsavel.Game.PowerUps;
using Belsavel.Game.Social;
using Belsavel.Game.Social.ChangeEvent;
using Belsavel.Game.Social.Message;
using Belsavel.Items;
using Belsavel.Social;
using Belsavel.Social.ChangeEvents;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Belsavel.Tests.Social
{
	/// <summary>
	/// The rows of the social lists (a received gift, a friend's request), each configured by its row
	/// controller as SocialCollectionViewController configures an element, and their buttons.
	/// </summary>
	public class SocialRowTests
	{
		/// <summary>
		/// The gift item 8 (100 coins), Ann's profile, the row strings and the gifting model with the
		/// game's change-event factory, as the game-context loader sets them.
		/// </summary>
		static ChangeEventController Start(CurrencyManager wallet)
		{
			// The wallet comes from the caller so the test can read its currency and dispose it in
			// its finally block.
			ChangeEventController controller = StartHelpers.StartControllers(0);
			var store = new GameContextStore();
			wallet.InitGameContextModel(store);
			CurrencyManagerFactory.SetCurrencyManager(wallet);
			var gifts = new SocialGiftItemList();
			ItemFactory.RegisterItemList<ISocialGiftAppItem>(gifts);
			ItemFactory.RegisterNullObject<IAppItem>(NullAppItem.Instance);
			gifts.InitGameContextModel(store, "SocialGiftItemList", CacheDataType.SDV);
			store.Send("SocialGiftItemList", new AppItemListMessage { values = new[] {
				new AppItemMessage { baseItem = new ItemMessage { itemId = 8, name = "Coins", quantity = 100 }, currencyRewardGroup = new GameCurrencyAmountGroupMessage(1, 100) },
			} });
			AppFriendProfileDataList.Instance.InitGameContextModel(store, "AppFacebookFriendData", CacheDataType.User);
			// Ann's fbuid "11" and profileId "p11" match the senderProfileId on the gifts and
			// requests that the tests add.
			store.Send("AppFacebookFriendData", new AppFriendProfileListMessage { values = new[] { new AppFriendProfileMessage { profileId = "p11", fbuid = "11", name = "Ann", level = 12 } } });
			GameContextModel<AppStringsMessage, AppStrings>.Instance.InitGameContextModel(store, "AppStrings", CacheDataType.System, true);
			var strings = new AppStringsMessage();
			// With sender "Ann", quantity 100 and name "Coins", this string reads "Ann sent you
			// 100 Coins".
			strings.data["SOCIAL:GIFT_RECEIVED_DESCRIPTION:LABEL"] = "{0} sent you {1} {2}";
			strings.data["SOCIAL:GIFT_ACCEPTED_DESCRIPTION:LABEL"] = "You took {0}'s gift";
			strings.data["SOCIAL:REQUEST_DESCRIPTION:LABEL"] = "Asks for {0}";
			strings.data["SOCIAL_ROW_VIEW:DESCRIPTION_SENT:LABEL"] = "Sent";
			strings.data["SOCIAL_ROW_VIEW:DESCRIPTION_IGNORED:LABEL"] = "Ignored";
			store.Send("AppStrings", strings);
			FBGiftingModel.Instance.changeEventFactory = new AppFBGiftingModelChangeEventFactory();
			return controller;
		}

		static T Row<T>(string prefab) where T : Component
		{
			// The prefab is loaded from Resources by name and a fresh copy is instantiated on each
			// call, so the two request rows are separate objects.
			return UnityEngine.Object.Instantiate(Resources.Load<GameObject>(prefab)).GetComponent<T>();
		}

		static string Text(Component row, string path)
		{
			// The path is relative to the row, such as "Description" or "Name", and the text is
			// read from the FontController on that child.
			return row.transform.Find(path).GetComponent<FontController>().text;
		}

		[Fact]
		public void Accepting_a_received_gift_in_its_row_gives_its_coins_and_the_row_shows_it_taken()
		{
			var wallet = new CurrencyManager();
			ChangeEventController controller = Start(wallet);
			// The default power-up handler is kept so the finally block can put it back even if an
			// assertion fails.
			IPowerUpHandler powerUps = RandomPowerUpGenerator.DefaultPowerUpHandler;
			try
			{
				RandomPowerUpGenerator.DefaultPowerUpHandler = null;
				var gift = new GiftMessage { giftId = "g1", itemId = 8, senderFBName = "Ann", senderProfileId = "p11" };
				FBGiftingModel.Instance.ReceivedGifts.Add(gift);
				var row = Row<SocialRowFriendGiftView>("SocialRowFriendGiftView");
				// The gift is in the model's received list before the row is configured and
				// accepted.
				row.Configure(new SocialRowFriendGiftViewController(gift).GetConfiguration());
				Assert.Equal("Ann sent you 100 Coins", Text(row, "Description"));

				// Accepting through the row should change its description, turn off its accept
				// button, pay the reward and queue one collect event.
				row.OnGiftAccepted();

				Assert.Equal("You took Ann's gift", Text(row, "Description"));
				Assert.False(row.transform.Find("AcceptButton").GetComponent<Button>().interactable);
				Assert.Equal(100, wallet.GetUserCurrency(1).Amount);
				Assert.IsType<AppCollectGiftChangeEventMessage>(Assert.Single(controller.ChangeEvents.ToArray()));
			}
			finally
			{
				RandomPowerUpGenerator.DefaultPowerUpHandler = powerUps;
				wallet.Dispose();
			}
		}

		[Fact]
		public void A_friends_request_row_sends_the_item_or_ignores_the_request_and_shows_which()
		{
			var wallet = new CurrencyManager();
			ChangeEventController controller = Start(wallet);
			try
			{
				var rows = new List<SocialRowFriendRequestView>();
				foreach (string requestId in new[] { "r1", "r2" })
				{
					var request = new ReceivedRequestMessage { requestId = requestId, itemId = 8, senderProfileId = "p11" };
					FBGiftingModel.Instance.ReceivedRequests.Add(request);
					var row = Row<SocialRowFriendRequestView>("SocialRowFriendRequestView");
					// Both requests come from p11, and each row is given Ann's profile, looked up
					// by that id.
					row.Configure(new SocialRowFriendRequestViewController(request, AppFriendProfileDataList.Instance.LoadAppUserProfileDataByProfileId("p11")).GetConfiguration());
					rows.Add(row);
				}
				// The "{0}" in the request string takes the item name, giving "Asks for Coins".
				Assert.Equal(new[] { "Ann", "Asks for Coins" }, new[] { Text(rows[0], "Name"), Text(rows[0], "Description") });

				// r1 is sent and r2 is ignored, so the queue should hold the accept first and the
				// ignore second.
				rows[0].OnSendTapped();
				rows[1].OnIgnoreTapped();

				Assert.Equal(new[] { "Sent", "Ignored" }, new[] { Text(rows[0], "Description"), Text(rows[1], "Description") });
				// Either answer disables the send button on its row.
				Assert.All(rows, row => Assert.False(row.transform.Find("SendButton").GetComponent<Button>().interactable));
				IChangeEvent[] sent = controller.ChangeEvents.ToArray();
				Assert.Equal(new[] { "r1" }, Assert.IsType<AcceptRequestChangeEventMessage>(sent[0]).requestIds);
				Assert.Equal(new[] { "r2" }, Assert.IsType<IgnoreRequestChangeEventMessage>(sent[1]).requestIds);
				// Both the sent request and the ignored one leave the model's received list.
				Assert.Empty(FBGiftingModel.Instance.ReceivedRequests);
			}
			finally
			{
				wallet.Dispose();
			}
		}
	}
}
