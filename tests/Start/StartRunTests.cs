using System.Collections.Generic;
using System.IO;
using Belsavel.Core.Initialization;
using Belsavel.Game;
using Belsavel.Host;
using Belsavel.Stubs.Server;
using Xunit;

namespace Belsavel.Tests.Start
{
	public class StartRunTests
	{
		/// <summary>
		/// The start command's run in-process, from a clean install against the server stand-in:
		/// the app reaches the lobby, and the server saw the login and a change-event batch (the
		/// bundle pack the login's context offered the player, riding on the device token sent after
		/// login), before the app entered the lobby.
		/// </summary>
		[Fact]
		public void TheStartLogsInSendsAChangeEventBatchAndReachesTheLobby()
		{
			Engine.Reset();
			StartHelpers.CleanInstall();
			var settings = new Settings { realTime = true, maxFrames = 3000, untilState = "Lobby", untilChangeEventBatch = true };
			var lines = new List<string>();
			string domain = AppConfig.Instance.Domain;
			try
			{
				using (var server = new GameServer(settings.SeedPath))
				using (var run = new StartRun(lines.Add))
				{
					server.Output = lines.Add;
					AppConfig.Instance.Domain = "127.0.0.1:" + server.Start(0);

					Assert.True(run.Run(settings), string.Join("\n", lines));
					Assert.Equal(new[] { "Lobby" }, run.States);
					Assert.Contains("Login", server.Requests);
					Assert.Contains("1 ShownPackChangeEventMessage", server.ChangeEvents);
					int batch = lines.FindIndex(l => l.StartsWith("[server] change-event batch"));
					Assert.True(batch >= 0 && batch < lines.IndexOf("[host] app state: Lobby"), string.Join("\n", lines));
				}
			}
			finally
			{
				// The lobby's controllers listen to static events until the lobby is left.
				if (ApplicationController.Instance != null && ApplicationController.Instance.LobbyController != null)
					ApplicationController.Instance.LobbyController.Dispose();
				AppConfig.Instance.Domain = domain;
				NotificationsPlugin.AndroidNotifications.token = "";
				Engine.Reset();
				StartHelpers.CleanInstall();
			}
		}
	}
}
