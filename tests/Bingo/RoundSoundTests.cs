using System.Collections.Generic;
using System.Linq;
using Belsavel.Audio;
using Belsavel.Core;
using Belsavel.Game.Bingo;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	/// <summary>The sounds of BingoRoundTests' round, for a player with sound effects on.</summary>
	public class RoundSoundTests
	{
		const string kNotLoaded = "AudioController could not load ";

		[Fact]
		public void TheCallerVoicesEachCalledNumberOnceInCallOrder()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				// No clip ships, so each sound the game plays is told as a clip that could not load.
				var played = new List<string>();
				Application.LogCallback heard = (message, trace, type) =>
				{
					if (message.StartsWith(kNotLoaded))
						played.Add(message.Substring(kNotLoaded.Length).Split(':')[0]);
				};
				var called = new List<int>();
				// As the settings dialog turns the effects on.
				UserInfo.Instance.EffectsSoundEnabled = true;
				AudioController.Instance.UpdateSFXVolumeWithUserSettings();
				Application.logMessageReceived += heard;
				try
				{
					RoomRound.StartOneCardGame(appController, room);
					((BingoGame)room.BingoGame).BallCaller.BallsCalled += balls => called.AddRange(balls.Select(ball => ball.Number));
					Engine.Run(35, 0.1f);
				}
				finally
				{
					Application.logMessageReceived -= heard;
					UserInfo.Instance.EffectsSoundEnabled = false;
					AudioController.Instance.UpdateSFXVolumeWithUserSettings();
				}

				Assert.True(called.Count >= 3);
				Assert.Equal(called.Select(number => "_" + number + ".wav"), played.Where(file => file.StartsWith("_")).Take(called.Count));
			});
		}
	}
}
