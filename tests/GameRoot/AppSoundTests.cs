using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Tests.Game;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.GameRoot
{
	public class AppSoundTests
	{
		/// <summary>
		/// Leaving the app's loading state plays the "appLoaded" sound, and the lobby music is asked
		/// for only once the first screen is in. (The sounds are not among the project's assets, so
		/// each ask ends in the audio controller's could-not-load warning, which is what is seen.)
		/// </summary>
		[Fact]
		public void TheLoadedSoundPlaysAsLoadingEndsAndTheLobbyMusicOnceTheLobbyIsIn()
		{
			var player = new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage(), prevSpecialBonusTime = TimeUtils.Now };
			var app = new LobbyApp(new AppConstantsMessage { dailyBonusInterval = 1000 }, player);
			var asked = new List<string>();
			Application.LogCallback log = (condition, stackTrace, type) =>
			{
				if (condition.StartsWith("AudioController could not load "))
					asked.Add(condition.Split(' ')[4].TrimEnd(':') + (ApplicationController.Instance.IsProgressComplete() ? " (loaded)" : ""));
			};
			Application.logMessageReceived += log;
			try
			{
				player.baseUserInfoMessage.settings.soundSettings = new SoundSettingsMessage { isEffectsSoundEnabled = true, isMusicSoundEnabled = true };
				var sounds = new SoundDefinitionListMessage { soundDefinitions = new[] { new SoundDefinitionMessage { key = "appLoaded", fileSuffixes = new[] { "app_loaded" } } } };
				var context = new GameContextMessage();
				context.keys = new[] { "UserInfo", "SoundDefinitionList" };
				context.values = new[] { new SelfDescribingProtobufMessage(player), new SelfDescribingProtobufMessage(sounds) };
				Object.FindObjectOfType<GameContextController>().UpdateFromServer(ProtobufMessage.Serialize(context));

				app.Start();

				Assert.Equal(new[] { "app_loaded.wav", "lobby_background.wav (loaded)" }, asked);
			}
			finally
			{
				Application.logMessageReceived -= log;
				app.Stop();
			}
		}
	}
}
