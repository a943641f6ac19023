using Belsavel.BundlePacks;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Game.Items;
using Belsavel.Items;
using Belsavel.Tests.Game;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Protobuf
{
	public class ServerItemsTests
	{
		/// <summary>
		/// The "Items" the server sends in the game context reach the app's item list with their id,
		/// key, name, icon and label replacement, and a bundle pack entry shows them by item id.
		/// </summary>
		[Fact]
		public void ItemsFromTheServerContextKeepTheirFieldsAndABundleEntryShowsThem()
		{
			var app = new LobbyApp(new AppConstantsMessage(), new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage() });
			try
			{
				var item = new ItemMessage { itemId = 60, itemKey = "dauber", name = "Daubers", quantity = 3, icon = "DauberIcon", labelReplacement = "BUNDLEPACKS:HOURS", bonusAmount = 7200 };
				var context = new GameContextMessage();
				context.keys = new[] { "Items" };
				context.values = new[] { new SelfDescribingProtobufMessage(new AppItemListMessage { values = new[] { new AppItemMessage { baseItem = item } } }) };
				Object.FindObjectOfType<GameContextController>().UpdateFromServer(ProtobufMessage.Serialize(context));

				var entry = new BundlePackItem(new BundlePackContentMessage { itemId = 60, quantity = 1 }, false);
				Assert.Equal(60, entry.ItemId);
				Assert.Equal("Daubers", entry.NameLabelText);
				Assert.Equal("DauberIcon", entry.FallbackSprite);
				Assert.Equal("BUNDLEPACKS:HOURS", entry.QuantityLabelText);
				IItem loaded = ItemFactory.LoadById<IItem>(60);
				Assert.Equal(new object[] { "dauber", 3, 7200 }, new object[] { loaded.ItemKey, loaded.Quantity, loaded.BonusAmount });
			}
			finally
			{
				app.Stop();
			}
		}
	}
}
