using System.Collections.Generic;
using Belsavel.Host;
using UnityEngine;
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

		/// <summary>
		/// The start advances to the game once, when the post-login scene (the App) has loaded: the
		/// advance ends the "App Start" user flow just before it tells its listeners.
		/// </summary>
		[Fact]
		public void TheStartAdvancesToTheGameOnlyOnceThePostLoginSceneHasLoaded()
		{
			var appLoaded = new List<bool>();
			Application.LogCallback log = (condition, stackTrace, type) =>
			{
				if (condition == "Userflow ended: App Start")
					appLoaded.Add(GameObject.Find(MainScene.AppName) != null);
			};
			Application.logMessageReceived += log;
			try
			{
				using (new StartedApp("WorldMap"))
					Assert.Equal(new[] { true }, appLoaded);
			}
			finally
			{
				Application.logMessageReceived -= log;
			}
		}
	}
}
