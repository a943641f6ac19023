/*
 * Starts a lobby whose constants, daily bonus schedule and strings arrive in one server context
 * update, opens Settings from the HUD and then Help, and checks the version label. It also checks
 * that the privacy link opens only after the confirmation dialog's first button. URL opening is
 * seen through Unity's log: lines beginning "OpenURL " are collected, so the checks depend on that
 * line being logged.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Initialization;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Game.Lobby;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class HelpTests
	{
		[Fact]
		public void HelpOpensOverSettingsAndALinkOpensTheBrowserOnlyAfterTheConfirmation()
		{
			// The same constants object goes to LobbyApp and into the context update below.
			var constants = new AppConstantsMessage { dailyBonusInterval = 1000, cardsShownPerPageSettingsMessage = new CardsShownPerPageSettingsMessage() };
			var app = new LobbyApp(constants, new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage(), prevSpecialBonusTime = TimeUtils.Now });
			var opened = new List<string>();
			Application.LogCallback log = (condition, stackTrace, type) =>
			{
				// "OpenURL " is 8 characters long, so Substring(8) keeps just the URL.
				if (condition.StartsWith("OpenURL "))
					opened.Add(condition.Substring(8));
			};
			Application.logMessageReceived += log;
			try
			{
				var strings = new AppStringsMessage();
				strings.data["APP_VERSION_STRING:FORMAT"] = "Version {0}";
				strings.data["APP_HELP:PRIVACY_LINK:URL"] = "https://privacy.example/";
				var update = new GameContextMessage();
				// Keys and values are parallel arrays: key i names value i.
				update.keys = new[] { "AppConstants", "DailyBonusSchedule", "AppStrings" };
				update.values = new[]
				{
					new SelfDescribingProtobufMessage(constants),
					new SelfDescribingProtobufMessage(new DailyBonusScheduleMessage { keys = new[] { 1 }, values = new[] { 100 } }),
					new SelfDescribingProtobufMessage(strings)
				};
				// The update goes to the GameContextController present in the scene once the
				// LobbyApp exists.
				Object.FindObjectOfType<GameContextController>().UpdateFromServer(ProtobufMessage.Serialize(update));
				app.Start();
				Assert.Single(app.canvas.GetComponentsInChildren<LobbyHUDView>()).OnSettingPressed();
				Engine.Run(2);
				SettingsView settings = Assert.Single(app.canvas.GetComponentsInChildren<SettingsView>());

				settings.OnOpenHelpPressed();
				Engine.Run(2);
				HelpView help = Assert.Single(app.canvas.GetComponentsInChildren<HelpView>());
				// The "Version {0}" format is filled with the app config's version.
				Assert.Equal("Version " + AppConfig.Instance.Version, help.transform.Find("Version").GetComponent<FontController>().text);

				help.OpenPrivacyURL();
				Engine.Run(2);
				// Nothing has opened yet; the link only brought up a MessageView.
				Assert.Empty(opened);
				Assert.Single(app.canvas.GetComponentsInChildren<MessageView>()).OnFirstButtonPressed();
				Engine.Run(2);
				Assert.Equal(new[] { "https://privacy.example/" }, opened);
				// Settings lets go of the Facebook events it listens to.
				settings.OnClosePressed();
				Engine.Run(2);
			}
			finally
			{
				// Unsubscribed from the static log event before Stop, whether or not the asserts
				// passed.
				Application.logMessageReceived -= log;
				app.Stop();
			}
		}
	}
}
