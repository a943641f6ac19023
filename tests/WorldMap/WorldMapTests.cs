/*
 * Walks the started app from the lobby's map button to the world map. It checks that Classic is
 * unlocked and Special is locked with an unlock-level message. Tapping Special only shows a
 * message while the state stays WorldMap, and tapping Classic moves the animator to LoadingLobby.
 */
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Game.WorldMap;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.WorldMap
{
	public class WorldMapTests
	{
		[Fact]
		public void TheLobbysMapButtonOpensTheMapWhichShowsWhatIsOpenAndATapOpensAWorldOrExplainsTheLevel()
		{
			using (var app = new StartedApp())
			{
				app.CloseStartDialogs();
				Animator states = ApplicationController.Instance.GetComponent<Animator>();
				app.Press("LobbyHUDView/WorldMapButton", 5);

				Assert.True(app.FramesUntil(() => states.GetCurrentAnimatorStateInfo(0).IsName("WorldMap"), 30));
				// The name filter lets other WorldMapView objects exist as long as their names
				// don't start with WorldMapView.
				WorldMapView map = Assert.Single(Object.FindObjectsOfType<WorldMapView>(), view => view.name.StartsWith("WorldMapView"));
				Transform classic = map.transform.Find("Classic");
				Transform special = map.transform.Find("Special");
				Assert.False(classic.Find("Lock").gameObject.activeSelf);
				Assert.True(special.Find("Lock").gameObject.activeSelf);
				Assert.StartsWith("Unlocks at level ", special.Find("UnlockMessage").GetComponent<UnityEngine.UI.Text>().text);

				app.Press("WorldMapView/Special", 3);
				Assert.NotNull(Object.FindObjectOfType<MessageView>());
				Assert.True(states.GetCurrentAnimatorStateInfo(0).IsName("WorldMap"));
				app.Press("MessageDialog/FirstButton");

				app.Press("WorldMapView/Classic", 1);
				Assert.True(states.GetCurrentAnimatorStateInfo(0).IsName("LoadingLobby"));
			}
		}
	}
}
