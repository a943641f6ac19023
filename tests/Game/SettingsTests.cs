/*
 * Opens Settings in a started app and toggles max cards and flashing tiles; no change event is
 * queued while the dialog is open. Escape closes it, sending one change event for each toggle and
 * updating AppUserInfo. It then turns notifications off and on and waits for SetDeviceToken
 * requests among the app's captured lines.
 */
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Game.ChangeEvents;
using Belsavel.Tests.Start;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class SettingsTests
	{
		[Fact]
		public void TheLobbySettingsButtonOpensSettingsAndTheBackButtonClosesThemSendingTheChangedCardAndTileSettingsAndNotificationsOnSendTheDeviceToken()
		{
			using (var app = new StartedApp())
			{
				app.CloseStartDialogs();
				app.Press("LobbyHUDView/Settings");
				// More than one card per page at first, so toggling MaxCards drops it to 1.
				Assert.True(AppUserInfo.Instance.CardsShownPerPage > 1);

				app.Press("SettingsDialog/MaxCards/Toggle");
				app.Press("SettingsDialog/FlashingTiles/Toggle");
				// The flashing tiles change is held until the dialog closes.
				Assert.Empty(ChangeEventController.Instance.ChangeEvents.ToArray().OfType<ShowFlashingTilesChangeEventMessage>());
				// The Android back button hides the dialog on top, not the lobby's exit prompt.
				app.Key("Escape", 3);

				Assert.Null(Object.FindObjectOfType<SettingsView>());
				// No MessageView shows that the lobby's exit prompt never appeared.
				Assert.Null(Object.FindObjectOfType<Belsavel.UI.MessageView>());
				var sent = ChangeEventController.Instance.ChangeEvents.ToArray();
				Assert.Single(sent.OfType<CardsShownPerPageChangeEventMessage>());
				Assert.Single(sent.OfType<ShowFlashingTilesChangeEventMessage>());
				Assert.Equal(1, AppUserInfo.Instance.CardsShownPerPage);
				Assert.True(AppUserInfo.Instance.ShowFlashingTiles);
				app.Press("LobbyHUDView/Settings");
				// Notifications off and on again: the device's push token goes to the server again.
				app.Press("SettingsDialog/Notifications");
				app.Press("SettingsDialog/Notifications");
				// Polls frames until two SetDeviceToken requests are logged; on failure the
				// message lists every captured line.
				Assert.True(app.FramesUntil(() => app.Lines.FindAll(l => l.StartsWith("[server] request SetDeviceToken")).Count == 2), string.Join("\n", app.Lines));
				app.Press("SettingsDialog/Close");
				Assert.Null(Object.FindObjectOfType<SettingsView>());
			}
		}
	}
}
