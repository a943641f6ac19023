using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Game.Lobby;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Lobby
{
	/// <summary>The room collections dialog the lobby opens: one room at a time, browsed in turn, with a way to play the room.</summary>
	public class RoomCollectionsTests
	{
		static string Text(Component view, string path)
		{
			return view.transform.Find(path).GetComponent<FontController>().text;
		}

		[Fact]
		public void TheCollectiblesButtonOpensTheRoomsCollectionBrowsingWrapsAndPlayGoesToTheRoomShown()
		{
			using (var app = new StartedApp())
			{
				app.CloseStartDialogs();
				app.Press("LobbyHUDView/Collectibles");

				// The open world's three rooms, in their order.
				CollectiblesView dialog = Object.FindObjectOfType<CollectiblesView>();
				Assert.Equal("First Room collection", Text(dialog, "Name"));
				Assert.Equal("0 of 24", Text(dialog, "Progress"));
				Assert.NotNull(dialog.GetComponentInChildren<WinPatternCycleView>());
				app.Press("CollectiblesDialog/NextButton");
				Assert.Equal("High Stakes Room collection", Text(dialog, "Name"));
				app.Press("CollectiblesDialog/PreviousButton");
				app.Press("CollectiblesDialog/PreviousButton");
				Assert.Equal("Path Room collection", Text(dialog, "Name"));

				app.Press("CollectiblesDialog/PlayThemeButton", 5);

				Assert.Null(Object.FindObjectOfType<CollectiblesView>());
				Assert.Equal(3, ApplicationController.Instance.GetCurrentRoomId());
			}
		}
	}
}
