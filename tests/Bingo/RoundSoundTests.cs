/*
 * Sound is checked through the log. Played turns sound effects on, listens for "AudioController
 * could not load " messages while the body runs, collects the file names they mention, and then
 * turns effects off and detaches in finally. One test compares the ball-call voice files with the
 * called numbers in call order. The other plays one card to a bingo and checks that only the voice
 * line for the rank reported by PlayerBingoCalledEvent is played.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Audio;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Events;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	/// <summary>The sounds of RoomRound's round, for a player with sound effects on.</summary>
	public class RoundSoundTests
	{
		const string kNotLoaded = "AudioController could not load ";

		class BingoHeard : IEventListener<PlayerBingoCalledEvent>
		{
			public int rank;
			public void OnEventReceived(PlayerBingoCalledEvent called) { rank = called.BingoIndex; }
			public void AttachToEvents() { EventManager.AttachListener<PlayerBingoCalledEvent>(this); }
			public void DetachFromEvents() { EventManager.DetachListener<PlayerBingoCalledEvent>(this); }
		}

		/// <summary>The sound files the body has the game play (no clip ships, so each is told as a clip that could not load).</summary>
		static List<string> Played(Action body)
		{
			var played = new List<string>();
			Application.LogCallback heard = (message, trace, type) =>
			{
				if (message.StartsWith(kNotLoaded))
					played.Add(message.Substring(kNotLoaded.Length).Split(':')[0]);
			};
			// As the settings dialog turns the effects on.
			UserInfo.Instance.EffectsSoundEnabled = true;
			AudioController.Instance.UpdateSFXVolumeWithUserSettings();
			Application.logMessageReceived += heard;
			try
			{
				body();
			}
			finally
			{
				// The listener is removed and effects are switched back off even if the body
				// throws, so later tests run silent and unobserved.
				Application.logMessageReceived -= heard;
				UserInfo.Instance.EffectsSoundEnabled = false;
				AudioController.Instance.UpdateSFXVolumeWithUserSettings();
			}
			return played;
		}

		[Fact]
		public void TheCallerVoicesEachCalledNumberOnceInCallOrder()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				var called = new List<int>();
				List<string> played = Played(() =>
				{
					RoomRound.StartOneCardGame(appController, room);
					((BingoGame)room.BingoGame).BallCaller.BallsCalled += balls => called.AddRange(balls.Select(ball => ball.Number));
					Engine.Run(35, 0.1f);
				});

				Assert.True(called.Count >= 3);
				// Only files starting with "_" are compared, and only the first called.Count of
				// them. Ball 12, for example, must appear as "_12.wav" in its calling position.
				Assert.Equal(called.Select(number => "_" + number + ".wav"), played.Where(file => file.StartsWith("_")).Take(called.Count));
			});
		}

		[Fact]
		public void TheCardsBingoIsToldByTheLineOfItsRank()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				var heard = new BingoHeard();
				heard.AttachToEvents();
				// A voice line for the first three bingo ranks.
				RoomRound.Push(events.gameContext, new[] { "SoundDefinitionList" }, new SoundDefinitionListMessage { soundDefinitions = new[] { 1, 2, 3 }
					.Select(rank => new SoundDefinitionMessage { key = "calledBingoRank" + rank, fileSuffixes = new[] { "rank" + rank } }).ToArray() });
				try
				{
					List<string> played = Played(() =>
					{
						RoomRound.StartOneCardGame(appController, room);
						IBingoCardController card = room.BingoGame.CardCollection.GetCardForIndex(0);
						// This runs up to 900 frames, daubing every called number not yet daubed,
						// until the card can bingo.
						for (int i = 0; i < 900 && !card.CanBingo(); i++)
						{
							Engine.Run(1, 0.1f);
							foreach (int number in card.Numbers.ToArray())
								if (card.IsNumberCalled(number) && !card.IsTileDaubed(number))
									card.DaubTile(number);
						}
						card.Bingo();
						Engine.Run(2, 0.1f);
					});

					// Exactly one rank file may be played, and it must match the rank the event
					// reported, for example "rank1.wav" for BingoIndex 1.
					Assert.Equal(new[] { "rank" + heard.rank + ".wav" }, played.Where(file => file.StartsWith("rank")));
				}
				finally
				{
					heard.DetachFromEvents();
					// The sound definitions are reset to an empty list so the rank lines do not
					// carry over into other tests.
					RoomRound.Push(events.gameContext, new[] { "SoundDefinitionList" }, new SoundDefinitionListMessage());
				}
			});
		}
	}
}
