using System.Collections.Generic;
using Belsavel.Core.Initialization;
using Belsavel.Host;
using Belsavel.Stubs.Server;
using Xunit;

namespace Belsavel.Tests.Start
{
	public class StartRunTests
	{
		[Fact]
		public void TheStartLogsInAndReachesTheLobby()
		{
			Engine.Reset();
			var settings = new Settings { maxFrames = 3000, untilState = "Lobby" };
			var lines = new List<string>();
			using (var server = new GameServer(settings.SeedPath))
			using (var run = new StartRun(lines.Add))
			{
				server.Output = lines.Add;
				AppConfig.Instance.Domain = "127.0.0.1:" + server.Start(0);

				Assert.True(run.Run(settings), string.Join("\n", lines));
				Assert.Contains("Login", server.Requests);
				Assert.True(server.ChangeEventBatches > 0);
			}
		}
	}
}
