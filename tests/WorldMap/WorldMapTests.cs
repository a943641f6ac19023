using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Game.WorldMap;
using Belsavel.Tests.Game;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.WorldMap
{
	public class WorldMapTests
	{
		static WorldMessage World(int id, int minLevel)
		{
			return new WorldMessage { worldId = id, minLevel = minLevel, isEnabled = true };
		}

		[Fact]
		public void WithTwoWorldsOpenTheAppStartsOnTheMapWhichShowsWhatIsOpenAndNewAndATapOpensAWorldOrExplainsTheLevel()
		{
			var app = new LobbyApp(new AppConstantsMessage(), new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage() },
				new RoomMessage { roomId = 101, worldId = 1, minLevel = 1, displayOrder = 1 },
				new RoomMessage { roomId = 301, worldId = 3, minLevel = 5, displayOrder = 1 });
			try
			{
				var worlds = new WorldListMessage();
				worlds.values = new[] { World(1, 1), World(2, 1), World(3, 5), World(4, 10) };
				var context = new GameContextMessage();
				context.keys = new[] { "WorldList" };
				context.values = new[] { new SelfDescribingProtobufMessage(worlds) };
				Object.FindObjectOfType<GameContextController>().UpdateFromServer(ProtobufMessage.Serialize(context));
				app.Start();
				// With two worlds open at the player's level the app starts on the map.
				Engine.Run(20);
				Animator states = ApplicationController.Instance.GetComponent<Animator>();

				Assert.True(states.GetCurrentAnimatorStateInfo(0).IsName("WorldMap"));
				WorldMapView map = Assert.Single(app.canvas.GetComponentsInChildren<WorldMapView>(), view => view.name.StartsWith("WorldMapView"));
				Transform classic = map.transform.Find("Classic");
				Transform special = map.transform.Find("Special");
				Assert.False(classic.Find("Lock").gameObject.activeSelf);
				Assert.True(classic.Find("New").gameObject.activeSelf);
				Assert.True(special.Find("Lock").gameObject.activeSelf);
				Assert.False(special.Find("New").gameObject.activeSelf);
				Assert.NotEmpty(special.Find("UnlockMessage").GetComponent<FontController>().text);
				Assert.False(map.transform.Find("Tournament/New").gameObject.activeSelf);

				map.OnWorldButtonPressed((int)WorldType.Special);
				Engine.Run(3);

				Assert.Single(app.canvas.GetComponentsInChildren<MessageView>());
				Assert.True(states.GetCurrentAnimatorStateInfo(0).IsName("WorldMap"));

				map.OnWorldButtonPressed((int)WorldType.Classic);
				Engine.Run(1);

				Assert.True(states.GetCurrentAnimatorStateInfo(0).IsName("LoadingLobby"));
			}
			finally
			{
				app.Stop();
			}
		}
	}
}
