using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Tests.Game;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.GameRoot
{
	public class AppBackButtonTests
	{
		const KeyCode kEscape = KeyCode.Escape;

		static void PressBack()
		{
			Input.QueueKeyDown(kEscape);
			Input.QueueKeyUp(kEscape);
			Engine.Run(3);
		}

		/// <summary>
		/// In the lobby of the only open world, back offers to exit and its exit button quits; once
		/// a second world is open at the player's level, back goes to the world map instead.
		/// </summary>
		[Fact]
		public void LobbyBackOffersToQuitWithOneWorldOpenAndGoesToTheMapWithTwo()
		{
			var app = new LobbyApp(new AppConstantsMessage { dailyBonusInterval = 1000 }, new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage(), prevSpecialBonusTime = TimeUtils.Now });
			int quits = 0;
			System.Action onQuit = () => quits++;
			Application.quitting += onQuit;
			try
			{
				var strings = new AppStringsMessage();
				strings.data["ANDROID:BACK_BUTTON:ROOT:EXIT"] = "Exit";
				var context = new GameContextMessage();
				context.keys = new[] { "AppStrings" };
				context.values = new[] { new SelfDescribingProtobufMessage(strings) };
				Object.FindObjectOfType<GameContextController>().UpdateFromServer(ProtobufMessage.Serialize(context));
				app.Start();
				Animator states = ApplicationController.Instance.GetComponent<Animator>();
				Assert.True(states.GetCurrentAnimatorStateInfo(0).IsName("Lobby"));

				PressBack();
				MessageView exit = Assert.Single(app.canvas.GetComponentsInChildren<MessageView>());
				Assert.Equal("Exit", exit.transform.Find("SecondButton/Label").GetComponent<FontController>().text);
				Assert.Equal(0, quits);
				exit.OnSecondButtonPressed();
				Engine.Run(3);
				Assert.Equal(1, quits);

				var worlds = new WorldListMessage();
				worlds.values = new[] { new WorldMessage { worldId = 1, minLevel = 1, isEnabled = true }, new WorldMessage { worldId = 2, minLevel = 1, isEnabled = true } };
				context.keys = new[] { "WorldList" };
				context.values = new[] { new SelfDescribingProtobufMessage(worlds) };
				Object.FindObjectOfType<GameContextController>().UpdateFromServer(ProtobufMessage.Serialize(context));
				PressBack();
				Assert.True(states.GetCurrentAnimatorStateInfo(0).IsName("WorldMap"));
				Assert.Empty(app.canvas.GetComponentsInChildren<MessageView>());
			}
			finally
			{
				Application.quitting -= onQuit;
				app.Stop();
			}
		}
	}
}
