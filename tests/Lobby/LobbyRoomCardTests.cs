/*
 * Drives a full lobby built by LobbyApp and checks the one room card it shows, reading texts and
 * flags from named children of the card's transform. The first test puts strings and the
 * visited-room list into the game context through GameContextController.UpdateFromServer before
 * app.Start, so the card has them when it is first drawn. It then pages with the lobby
 * controller's right button. The second test pages by handing swipes to the HUD view. Each test
 * stops the app in a finally block, so a failed assertion does not leave the app running into the
 * next test.
 */
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.Lobby;
using Belsavel.InputHandling;
using Belsavel.Tests.Game;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Belsavel.Tests.Lobby
{
	public class LobbyRoomCardTests
	{
		[Fact]
		public void TheCardNamesTheRoomTagsAnOpenUnvisitedOneNewAndGivesALockedOneItsLevelAndNoPlay()
		{
			// Three rooms in one world, paged in displayOrder as Beach, Forest, Castle. Castle's
			// minLevel of 5 is the one the assertions below expect to be locked.
			var app = new LobbyApp(new AppConstantsMessage(), new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage() },
				new RoomMessage { roomId = 101, worldId = 1, minLevel = 1, displayOrder = 1, displayName = "Beach" },
				new RoomMessage { roomId = 102, worldId = 1, minLevel = 1, displayOrder = 2, displayName = "Forest" },
				new RoomMessage { roomId = 103, worldId = 1, minLevel = 5, displayOrder = 3, displayName = "Castle" });
			try
			{
				var strings = new AppStringsMessage();
				// The {0} is filled with the locked room's minLevel, so the Castle card reads
				// "Opens at level 5".
				strings.data["LOBBY_VIEW:ROOM_LOCKED"] = "Opens at level {0}";
				// Progress is written as {0}/{1}; the assertion below expects Beach to read 0 of
				// 24.
				strings.data["COLLECTIBLES_DIALOG:COLLECTIBLE_PROGRESS"] = "{0}/{1}";
				var visited = new VisitedRoomIdListMessage();
				// Only room 101 is visited, so Beach carries no NEW tag, while Forest, which is
				// open but unvisited, does.
				visited.values = new[] { 101 };
				var context = new GameContextMessage();
				// keys and values are parallel arrays: keys[i] names the entry whose message is
				// values[i].
				context.keys = new[] { "AppStrings", "VisitedRoomIdList" };
				context.values = new[] { new SelfDescribingProtobufMessage(strings), new SelfDescribingProtobufMessage(visited) };
				// Sent before app.Start so the card has the strings and the visited list when it
				// is first drawn.
				Object.FindObjectOfType<GameContextController>().UpdateFromServer(ProtobufMessage.Serialize(context));
				app.Start();
				// Assert.Single checks that exactly one card exists and returns it. The same card
				// object is refilled as the lobby pages, so view stays valid on every page.
				LobbyRoomView card = Assert.Single(app.canvas.GetComponentsInChildren<LobbyRoomView>());
				Transform view = card.transform;

				Assert.Equal("Beach", view.Find("RoomName").GetComponent<FontController>().text);
				Assert.Equal("0/24", view.Find("CollectiblesProgress").GetComponent<FontController>().text);
				Assert.False(view.Find("NewTag").gameObject.activeSelf);
				Assert.True(view.Find("PlayButton").GetComponent<Button>().interactable);

				// Pages one room forward in displayOrder, onto Forest.
				ApplicationController.Instance.LobbyController.OnRightButtonPressed();

				Assert.Equal("Forest", view.Find("RoomName").GetComponent<FontController>().text);
				Assert.True(view.Find("NewTag").gameObject.activeSelf);

				ApplicationController.Instance.LobbyController.OnRightButtonPressed();

				// A locked room shows its locked text in the name slot in place of its
				// displayName, and its play button cannot be pressed.
				Assert.Equal("Opens at level 5", view.Find("RoomName").GetComponent<FontController>().text);
				Assert.False(view.Find("NewTag").gameObject.activeSelf);
				Assert.False(view.Find("PlayButton").GetComponent<Button>().interactable);
			}
			finally
			{
				app.Stop();
			}
		}

		[Fact]
		public void SwipingTheLobbyLeftPagesToTheNextRoomAndRightBack()
		{
			// Two rooms are enough to page forward once and then back.
			var app = new LobbyApp(new AppConstantsMessage(), new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage() },
				new RoomMessage { roomId = 101, worldId = 1, minLevel = 1, displayOrder = 1, displayName = "Beach" },
				new RoomMessage { roomId = 102, worldId = 1, minLevel = 1, displayOrder = 2, displayName = "Forest" });
			try
			{
				app.Start();
				LobbyHUDView hud = Assert.Single(app.canvas.GetComponentsInChildren<LobbyHUDView>());
				Transform card = Assert.Single(app.canvas.GetComponentsInChildren<LobbyRoomView>()).transform;
				Assert.Equal("Beach", card.Find("RoomName").GetComponent<FontController>().text);

				// The swipe runs from x=300 through 200 to 100, a leftward motion at a constant y
				// of 100, and pages forward to Forest.
				hud.HandleSwipeEnded(new SwipeData(new Vector2(300, 100), new Vector2(200, 100), new Vector2(100, 100)));
				Assert.Equal("Forest", card.Find("RoomName").GetComponent<FontController>().text);

				// The mirrored swipe, rightward from 100 to 300, pages back to Beach.
				hud.HandleSwipeEnded(new SwipeData(new Vector2(100, 100), new Vector2(200, 100), new Vector2(300, 100)));
				Assert.Equal("Beach", card.Find("RoomName").GetComponent<FontController>().text);
			}
			finally
			{
				app.Stop();
			}
		}
	}
}
