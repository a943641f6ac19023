using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Game.Lobby;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Lobby2
{
	/// <summary>The room collections dialog the lobby opens: one room at a time, browsed in turn, with a way to play the room.</summary>
	public class RoomCollectionsTests
	{
		static string Text(Component view, string path)
		{
			return view.transform.Find(path).GetComponent<FontController>().text;
		}

		[Fact]
		public void TheCollectiblesButtonOpensTheRoomsCollectionBrowsingWrapsAndALockedRoomsPlayGoesToTheLobbyWithTheReason()
		{
			// Two rooms in the world; the second opens at level 5, the player is at level 1.
			using (var app = new StartedApp())
			{
				app.Press("DailyBonusDialog/ClaimButton");
				app.Press("LobbyHUDView/Collectibles");

				CollectiblesView dialog = Object.FindObjectOfType<CollectiblesView>();
				Assert.Equal("First Room collection", Text(dialog, "Name"));
				Assert.Equal("0 of 24", Text(dialog, "Progress"));
				Assert.NotNull(dialog.GetComponentInChildren<WinPatternCycleView>());
				app.Press("CollectiblesDialog/NextButton");
				Assert.Equal("Second Room collection", Text(dialog, "Name"));
				app.Press("CollectiblesDialog/NextButton");
				Assert.Equal("First Room collection", Text(dialog, "Name"));
				app.Press("CollectiblesDialog/PreviousButton");
				Assert.Equal("Second Room collection", Text(dialog, "Name"));

				app.Press("CollectiblesDialog/PlayThemeButton", 5);

				Assert.Null(Object.FindObjectOfType<CollectiblesView>());
				Assert.Equal(2, ApplicationController.Instance.GetCurrentRoomId());
				MessageView message = Object.FindObjectOfType<MessageView>();
				Assert.Contains(message.GetComponentsInChildren<FontController>(), label => label.text == "Opens at level 5");
			}
		}
	}
}
