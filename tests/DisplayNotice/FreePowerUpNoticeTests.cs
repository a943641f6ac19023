/*
 * Checks the free power-up notice in a lobby app of three rooms. The notice shows its header and
 * the time left until the end time in AppConstants. Play turns the lobby's room card from Beach to
 * Forest and closes the notice.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Game;
using Belsavel.Game.DisplayNotice;
using Belsavel.Game.Lobby;
using Belsavel.Tests.Game;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.DisplayNotice
{
	public class FreePowerUpNoticeTests
	{
		[Fact]
		public void TheNoticeShowsItsHeaderAndTimeLeftAndPlayInTheLobbyTurnsItToTheFurthestOpenRoomAndCloses()
		{
			// The free power-up period ends an hour from now.
			var constants = new AppConstantsMessage { freePowerUpEndTime = TimeUtils.Now + 3600 };
			var app = new LobbyApp(constants, new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage() },
				new RoomMessage { roomId = 101, worldId = 1, minLevel = 0, displayOrder = 1, displayName = "Beach" },
				new RoomMessage { roomId = 102, worldId = 1, minLevel = 1, displayOrder = 2, displayName = "Forest" },
				new RoomMessage { roomId = 103, worldId = 1, minLevel = 5, displayOrder = 3, displayName = "Castle" });
			try
			{
				app.Start();
				Transform card = Assert.Single(app.canvas.GetComponentsInChildren<LobbyRoomView>()).transform;
				// A left press brings the card to Beach, so any later change comes from the
				// notice.
				ApplicationController.Instance.LobbyController.OnLeftButtonPressed();
				Assert.Equal("Beach", card.Find("RoomName").GetComponent<FontController>().text);
				// The notice system hands the controller its message and presents it.
				var notice = new FreePowerUpNoticeViewController();
				// The message is set before Present, so the view can show its header.
				notice.SetNoticeMessage(new FreePowerUpNoticeMessage { header = "Free power-ups!", background = "InfiniteBg" });
				notice.Present(ViewPresentation.Immediate);
				Engine.Run(3);

				FreePowerUpNoticeView view = Assert.Single(app.canvas.GetComponentsInChildren<FreePowerUpNoticeView>());
				Assert.Equal("Free power-ups!", view.transform.Find("Header").GetComponent<FontController>().text);
				// An hour left, less any second the lobby took to start.
				Assert.Matches("^(01:00:00|00:59:5[0-9])$", view.transform.Find("Countdown").GetComponent<FontController>().text);

				view.OnPlayTapped();
				Engine.Run(3);

				Assert.Equal("Forest", card.Find("RoomName").GetComponent<FontController>().text);
				Assert.Empty(app.canvas.GetComponentsInChildren<FreePowerUpNoticeView>());
			}
			finally
			{
				// Stop runs in finally so a failed assertion does not leave the app running.
				app.Stop();
			}
		}
	}
}
