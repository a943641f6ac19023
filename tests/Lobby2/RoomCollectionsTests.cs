using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Game.Lobby;
using Belsavel.Tests.Game;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Lobby2
{
	/// <summary>The room collections dialog the profile opens: one room at a time, browsed in turn, with a way to play the room.</summary>
	public class RoomCollectionsTests
	{
		static string Text(Component view, string path)
		{
			return view.transform.Find(path).GetComponent<FontController>().text;
		}

		[Fact]
		public void TheProfileOpensTheFirstRoomsCollectionBrowsingWrapsAndALockedRoomsPlayGoesToTheLobbyWithTheReason()
		{
			// Two rooms in the world; the second opens at level 5, the player is at level 1.
			var app = new LobbyApp(new AppConstantsMessage { collectionIconFormat = "collectible_{0}_{1}", collectionSilhouetteIconFormat = "silhouette_{0}_{1}" }, new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage() },
				new RoomMessage { roomId = 101, worldId = 1, minLevel = 1, displayName = "Meadow" },
				new RoomMessage { roomId = 102, worldId = 1, minLevel = 5, displayName = "Harbour" });
			ProfileView profile = null;
			try
			{
				var strings = new AppStringsMessage();
				strings.data["COLLECTIBLES_DIALOG:COLLECTION_NAME"] = "{0} collection";
				strings.data["COLLECTIBLES_DIALOG:COLLECTIBLE_PROGRESS"] = "{0} of {1}";
				strings.data["GENERAL_TEXT:LEVEL_INSUFFICIENT"] = "Opens at level {0}";
				var context = new GameContextMessage();
				context.keys = new[] { "AppStrings" };
				context.values = new[] { new SelfDescribingProtobufMessage(strings) };
				Object.FindObjectOfType<GameContextController>().UpdateFromServer(ProtobufMessage.Serialize(context));
				app.Start();
				Assert.Single(app.canvas.GetComponentsInChildren<LobbyHUDView>()).OnProfilePressed();
				Engine.Run(2);
				profile = Assert.Single(app.canvas.GetComponentsInChildren<ProfileView>());

				profile.OnCollectionButtonTapped();
				Engine.Run(2);

				CollectiblesView dialog = Assert.Single(app.canvas.GetComponentsInChildren<CollectiblesView>());
				Assert.Equal("Meadow collection", Text(dialog, "Name"));
				Assert.Equal("0 of 24", Text(dialog, "Progress"));
				dialog.OnNextCollectibleButtonPressed();
				Assert.Equal("Harbour collection", Text(dialog, "Name"));
				dialog.OnNextCollectibleButtonPressed();
				Assert.Equal("Meadow collection", Text(dialog, "Name"));
				dialog.OnPreviousCollectibleButtonPressed();
				Assert.Equal("Harbour collection", Text(dialog, "Name"));

				dialog.OnPlayThemeButtonPressed();
				Engine.Run(5);

				Assert.False(dialog.gameObject.activeInHierarchy);
				Assert.Equal(102, ApplicationController.Instance.GetCurrentRoomId());
				MessageView message = Assert.Single(app.canvas.GetComponentsInChildren<MessageView>());
				Assert.Contains(message.GetComponentsInChildren<FontController>(), label => label.text == "Opens at level 5");
			}
			finally
			{
				if (profile != null && profile.gameObject.activeInHierarchy)
					profile.HandleCloseButtonTapped();
				Engine.Run(2);
				app.Stop();
			}
		}
	}
}
