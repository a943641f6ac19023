/*
 * Runs the gift-choosing dialog end to end: it presents the dialog for friend 12, lets the engine
 * run frames, picks a gift in the list, and presses send or cancel. Start loads two gift items
 * whose display order is the reverse of their order in the message, puts Bob in the friends list,
 * fills the row pool and logs in. The Listener records which of its three callbacks the dialog
 * called. The outcome is read from the listener, from the change-event queue and from whether the
 * view still exists.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Game;
using Belsavel.Game.Items;
using Belsavel.Game.Social;
using Belsavel.Items;
using Belsavel.Social;
using Belsavel.Social.ChangeEvents;
using Belsavel.Tests.Start;
using Belsavel.UI;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Belsavel.Tests.Social
{
	public class SocialGiftChooseTests : IDisposable
	{
		/// <summary>
		/// Each callback adds one entry, so a test can check both which outcome came and that it
		/// came only once.
		/// </summary>
		class Listener : IGiftChooseViewControllerListener
		{
			public readonly List<string> Heard = new List<string>();
			public void HandleGiftSendSucceeded(ISocialGiftAppItem giftItem) { Heard.Add("sent " + giftItem.Item.ItemId); }
			public void HandleGiftSendFailed() { Heard.Add("failed"); }
			public void HandleGiftSendCanceled() { Heard.Add("cancelled"); }
		}

		/// <summary>
		/// Login state is static, so every test ends logged out with no login result set.
		/// </summary>
		public void Dispose()
		{
			FB.LogOut();
			FB.NextLoginResult = null;
		}

		/// <summary>
		/// The main canvas, the gift items (9 shown after 8), Bob (12) playing the game and the
		/// player logged in to Facebook.
		/// </summary>
		static ChangeEventController Start()
		{
			ChangeEventController controller = StartHelpers.StartControllers(0);
			// A main view manager is set up before any view is presented.
			new GameObject("MainCanvas").AddComponent<ViewManager>().isMainViewManager = true;
			var store = new GameContextStore();
			var gifts = new SocialGiftItemList();
			ItemFactory.RegisterItemList<ISocialGiftAppItem>(gifts);
			gifts.InitGameContextModel(store, "SocialGiftItemList", CacheDataType.SDV);
			// Gems (9) comes first in the message but has display order 2, so Coins (8, order 1)
			// should be listed first.
			store.Send("SocialGiftItemList", new AppItemListMessage { values = new[] {
				new AppItemMessage { baseItem = new ItemMessage { itemId = 9, name = "Gems" }, giftDisplayOrder = 2 },
				new AppItemMessage { baseItem = new ItemMessage { itemId = 8, name = "Coins" }, giftDisplayOrder = 1 },
			} });
			GameContextModel<FacebookFriendPlayingGameDictionaryMessage, FacebookFriendsPlayingGame>.Instance.InitGameContextModel(store, "FacebookFriendsPlayingGame", CacheDataType.System, true);
			var friends = new FacebookFriendPlayingGameDictionaryMessage();
			friends.data["12"] = new FacebookFriendPlayingGameMessage { name = "Bob" };
			store.Send("FacebookFriendsPlayingGame", friends);
			FBGiftingModel.Instance.changeEventFactory = new AppFBGiftingModelChangeEventFactory();
			// The gift rows come from the prefab pool, as preloaded prefabs do.
			for (int i = 0; i < 2; i++)
			{
				var row = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("SocialGiftChooseItemView"));
				ObjectPoolFactory.GetObjectPool().AddObject(row, "SocialGiftChooseItemView", 5);
			}
			FB.NextLoginResult = () => FB.MakeLoginResult("1001");
			// The player is logged in as 1001 before any dialog is presented.
			FacebookManager.Instance.Login();
			return controller;
		}

		[Fact]
		public void ChoosingAGiftAndSendingItQueuesTheGiftToTheFriendAndTellsTheListener()
		{
			ChangeEventController controller = Start();
			var listener = new Listener();

			SocialGiftChooseViewController.Present(new SocialGiftChooseViewController("12", listener), ViewPresentation.Immediate);
			// The frames run before the view and its rows are looked up.
			Engine.Run(5);
			var view = UnityEngine.Object.FindObjectOfType<SocialGiftChooseView>();
			SocialGiftChooseItemView[] items = view.GetComponentsInChildren<SocialGiftChooseItemView>();
			Button send = view.GetComponentInChildren<Button>();
			// The send button's state is read both before and after a gift is chosen; it should be
			// enabled only once a toggle is on.
			bool sendableBeforeChoosing = send.interactable;
			string firstGift = items[0].GetComponentInChildren<FontController>().text;
			// items[1] is Gems (9), so the event and the listener should both name item 9.
			items[1].GetComponent<Toggle>().isOn = true;
			bool sendableAfterChoosing = send.interactable;
			view.OnSendButtonPressed();
			Engine.Run(5);

			Assert.Equal(2, items.Length);
			Assert.Equal("Coins", firstGift);
			Assert.False(sendableBeforeChoosing);
			Assert.True(sendableAfterChoosing);
			Assert.Equal(new[] { "sent 9" }, listener.Heard);
			var gift = Assert.IsType<SendGiftChangeEventMessage>(Assert.Single(controller.ChangeEvents.ToArray()));
			Assert.Equal(new[] { "12" }, gift.fbuids);
			Assert.Equal(9, gift.itemId);
			// After sending, no gift-choose view can be found, so the dialog has closed.
			Assert.Null(UnityEngine.Object.FindObjectOfType<SocialGiftChooseView>());
		}

		[Fact]
		public void ClosingTheDialogWithoutSendingCancelsOnce()
		{
			ChangeEventController controller = Start();
			var listener = new Listener();

			SocialGiftChooseViewController.Present(new SocialGiftChooseViewController("12", listener), ViewPresentation.Immediate);
			Engine.Run(5);
			// Cancelling should tell the listener once and queue no gift.
			UnityEngine.Object.FindObjectOfType<SocialGiftChooseView>().OnCancelButtonPressed();
			Engine.Run(5);

			Assert.Equal(new[] { "cancelled" }, listener.Heard);
			Assert.True(controller.ChangeEvents.IsEmpty);
		}
	}
}
