using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.Initialization;
using Belsavel.UI;
using Belsavel.Game;
using Belsavel.Host;
using Belsavel.Stubs.Server;
using Belsavel.Tests.Start;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Belsavel.Tests.Debugging
{
	public class InGameDebugMenuTests
	{
		/// <summary>
		/// In a debug build that has started up to the lobby, G opens the debug menu on the main
		/// canvas with a toggle per page, the console first, showing the log since start-up and
		/// each new line (on a copy of the page's prefab); G again closes it.
		/// </summary>
		[Fact]
		public void AfterStartUpGOpensTheDebugMenuOnTheConsoleOfTheLogAndClosesIt()
		{
			Engine.Reset();
			StartHelpers.CleanInstall();
			var settings = new Settings { realTime = true, maxFrames = 3000, untilState = "Lobby" };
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

					Input.QueueKeyDown(KeyCode.G);
					Engine.Run(1);
					Debug.Log("menu open");
					Engine.Run(1);

					InGameDebugMenu menu = Assert.Single(Object.FindObjectsOfType<InGameDebugMenu>());
					Assert.Same(ViewManagerRegistry.MainViewManager.transform, menu.transform.parent);
					var toggles = menu.GetComponentsInChildren<InGameDebugMenuItemToggle>();
					Assert.Equal("Console Log", toggles[0].Item.Name);
					Assert.True(toggles[0].transform.Find("On").gameObject.activeSelf);
					Assert.Equal(9, toggles.Select(t => t.Item.Name).Distinct().Count());
					Transform page = menu.transform.Find("Page/VisualLogger");
					Assert.NotSame(Resources.Load<GameObject>("VisualLogger"), page.gameObject);
					string log = page.Find("Log").GetComponent<Text>().text;
					Assert.Contains("menu open", log);
					Assert.True(log.IndexOf("menu open") > 0);

					Input.QueueKeyUp(KeyCode.G);
					Input.QueueKeyDown(KeyCode.G);
					Engine.Run(1);
					Assert.False(menu.gameObject.activeSelf);
				}
			}
			finally
			{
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
