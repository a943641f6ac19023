using Xunit;

namespace Belsavel.Tests.Start
{
	public class StartRunTests
	{
		/// <summary>
		/// The start command's run in-process, from a clean install against the server stand-in:
		/// the app reaches the world map (several worlds are open at the seed's level), and the server
		/// saw the login and a change-event batch (the bundle pack the login's context offered the
		/// player, riding on the device token sent after login), before the app entered it.
		/// </summary>
		[Fact]
		public void TheStartLogsInSendsAChangeEventBatchAndReachesTheWorldMap()
		{
			using (var app = new StartedApp("WorldMap", true))
			{
				Assert.Equal(new[] { "WorldMap" }, app.Run.States);
				Assert.Contains("Login", app.Server.Requests);
				Assert.Contains("1 ShownPackChangeEventMessage", app.Server.ChangeEvents);
				int batch = app.Lines.FindIndex(l => l.StartsWith("[server] change-event batch"));
				Assert.True(batch >= 0 && batch < app.Lines.IndexOf("[host] app state: WorldMap"), string.Join("\n", app.Lines));
			}
		}
	}
}
