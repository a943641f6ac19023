using System.Collections.Generic;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Initialization;
using Belsavel.Game;
using Belsavel.Host;
using Belsavel.Stubs.Server;
using Xunit;

namespace Belsavel.Tests.Start
{
	public class ChangeEventRestartTests
	{
		/// <summary>
		/// Two runs of the start against one server stand-in: the first reaches the lobby and leaves a
		/// change event queued (cached on add) that the server never acknowledged; the second start
		/// restores it and sends it to the server.
		/// </summary>
		[Fact]
		public void AnEventLeftUnsentIsRestoredAndSentAtTheNextStart()
		{
			Engine.Reset();
			StartHelpers.CleanInstall();
			var settings = new Settings { realTime = true, maxFrames = 3000, untilState = "WorldMap", untilChangeEventBatch = true };
			var lines = new List<string>();
			string domain = AppConfig.Instance.Domain;
			try
			{
				using (var server = new GameServer(settings.SeedPath))
				{
					server.Output = lines.Add;
					AppConfig.Instance.Domain = "127.0.0.1:" + server.Start(0);
					using (var run = new StartRun(lines.Add))
						Assert.True(run.Run(settings), string.Join("\n", lines));
					ChangeEventController.Instance.AddChangeEvent(new DebugSetUserLevelChangeEventMessage(6));
					string unsent = ChangeEventController.Instance.ChangeEvents.NextChangeEventVersion - 1 + " DebugSetUserLevelChangeEventMessage";
					StopApp();

					using (var run = new StartRun(lines.Add))
						Assert.True(run.Run(settings), string.Join("\n", lines));

					Assert.Contains(unsent, server.ChangeEvents);
				}
			}
			finally
			{
				StopApp();
				AppConfig.Instance.Domain = domain;
				NotificationsPlugin.AndroidNotifications.token = "";
				StartHelpers.CleanInstall();
			}
		}

		static void StopApp()
		{
			// The lobby's controllers listen to static events until the lobby is left.
			if (ApplicationController.Instance != null && ApplicationController.Instance.LobbyController != null)
				ApplicationController.Instance.LobbyController.Dispose();
			Engine.Reset();
			// A quit app leaves nothing: an object made while the scene was unloading goes too.
			Engine.Reset();
		}
	}
}
