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
			using (var app = new StartedApp("Lobby", true))
			{
				Assert.Equal(new[] { "Lobby" }, app.Run.States);
				Assert.Contains("Login", app.Server.Requests);
				Assert.Contains("1 ShownPackChangeEventMessage", app.Server.ChangeEvents);
				int batch = app.Lines.FindIndex(l => l.StartsWith("[server] change-event batch"));
				Assert.True(batch >= 0 && batch < app.Lines.IndexOf("[host] app state: Lobby"), string.Join("\n", app.Lines));
			}
		}
	}
}
