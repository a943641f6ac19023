using System.Collections.Generic;
using Belsavel.Core.Initialization;
using Belsavel.Host;
using Belsavel.Stubs.Server;
using Xunit;

namespace Belsavel.Tests.Start
{
	public class StartRunTests
	{
		const string kWaitsOn = "Run alone it reaches the Lobby, but in the suite it and other tests (S8LogTests, TournamentDataTests) "
			+ "upset one another through static state the start leaves behind (S8Log categories, singletons)";

		[Fact(Skip = kWaitsOn)]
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
